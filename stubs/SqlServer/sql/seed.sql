-- Stand-in for the POS's SQL Server: seed data (one company, one branch, a few tables and dishes).
INSERT INTO t_sys_system VALUES ('Is_Distributed', '是否分布式', '0');
INSERT INTO selrofen_sys_company (ch_branchno, ch_focus, vch_company, vch_address, vch_tel) VALUES ('001', 'N', '示例餐厅', '示例路1号', '010-00000000');
INSERT INTO selrofen_hq_branch_info VALUES ('001', '示例餐厅总店', '1');
INSERT INTO sys_Assistant_paramter VALUES ('XCX.User', '0');
INSERT INTO sys_Assistant_paramter VALUES ('XCX.State', '0');
INSERT INTO selrofen_wx_parameter VALUES ('wx_chain', '0', '连锁标志');
INSERT INTO selrofen_bt_table (ch_tableno, vch_tablename, ch_typeno, ch_areano, int_person, ch_kind, ch_temp, state) VALUES
  ('A01', '大厅1号', '01', '01', 4, '0', 'N', '0'), ('A02', '大厅2号', '01', '01', 4, '0', 'N', '0'), ('B01', '包间1', '02', '02', 10, '0', 'N', '0');
INSERT INTO selrofen_bt_dish (ch_dishno, vch_dishname, vch_spell, ch_unitno, num_price1, num_m_price1, ch_seriesno, ch_typeno, ch_suitflag, ch_discount) VALUES
  ('0000001', '宫保鸡丁', 'GBJD', '01', 38.00, 35.00, '01', '01', 'N', 'Y'), ('0000002', '米饭', 'MF', '02', 2.00, 2.00, '02', '02', 'N', 'N'),
  ('0000003', '酸梅汤', 'SMT', '03', 12.50, 10.00, '03', '03', 'N', 'Y');
