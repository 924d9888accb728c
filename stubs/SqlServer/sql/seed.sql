-- Stand-in for the POS's SQL Server: seed data (one company, one branch, a few tables and dishes).
INSERT INTO t_sys_system VALUES ('Is_Distributed', '是否分布式', '0');
INSERT INTO selrofen_sys_company (ch_branchno, ch_focus, vch_company, vch_address, vch_tel) VALUES ('001', 'N', '示例餐厅', '示例路1号', '010-00000000');
INSERT INTO selrofen_hq_branch_info (ch_branchno, vch_branchname, ch_type, vch_company, vch_address, vch_tel) VALUES
  ('001', '示例餐厅总店', '1', '示例餐厅', '示例路1号', '010-00000000'), ('002', '示例餐厅二店', '1', '示例餐厅二店', '示例路2号', '010-00000002');
INSERT INTO sys_Assistant_paramter VALUES ('XCX.User', '0');
INSERT INTO sys_Assistant_paramter VALUES ('XCX.State', '0');
INSERT INTO selrofen_wx_parameter VALUES ('wx_chain', '0', '连锁标志');
INSERT INTO selrofen_bt_table (ch_tableno, vch_tablename, ch_typeno, ch_areano, int_person, ch_kind, ch_temp, state) VALUES
  ('A01', '大厅1号', '01', '01', 4, '0', 'N', '0'), ('A02', '大厅2号', '01', '01', 4, '0', 'N', '0'), ('B01', '包间1', '02', '02', 10, '0', 'N', '0');
INSERT INTO selrofen_bt_dish (ch_dishno, vch_dishname, vch_spell, ch_unitno, num_price1, num_m_price1, ch_seriesno, ch_typeno, ch_suitflag, ch_discount) VALUES
  ('0000001', '宫保鸡丁', 'GBJD', '01', 38.00, 35.00, '01', '01', 'N', 'Y'), ('0000002', '米饭', 'MF', '02', 2.00, 2.00, '02', '02', 'N', 'N'),
  ('0000003', '酸梅汤', 'SMT', '03', 12.50, 10.00, '03', '03', 'N', 'Y');
-- Members: one card member (head office) with points, a stored-value balance (in clear: the issWCT stand-in passes amounts through),
-- two top-ups and a coupon; the shop's pay id.
INSERT INTO t_hq_m_member_type (ch_typeno, vch_typename) VALUES ('01', '普通会员'), ('02', '金卡会员');
INSERT INTO t_hq_m_member (vch_memberno, vch_member, vch_handtel, ch_typeno, vch_cardno, ch_state, ch_cardflag, vch_operID, wx_openid) VALUES
  ('M0001', '张三', '13800000001', '02', 'C0001', '1', 'Y', '0000', 'openid-m0001'), ('M0002', '李四', '13800000002', '01', 'C0002', '1', 'Y', '0000', '');
INSERT INTO t_hq_m_curamount VALUES ('M0001', 120, '150.50'), ('M0002', 0, '0');
INSERT INTO t_hq_m_deposit (vch_memberno, num_deposit, num_realamount, ch_deposit_mode, dt_operdate) VALUES
  ('M0001', 120, 100, '1', '2024-03-01 12:00:00'), ('M0001', 30.50, 30.50, '2', '2024-04-01 12:00:00'), ('M0001', 5, 5, '3', '2024-05-01 12:00:00');
INSERT INTO t_m_member_ticket_master VALUES ('T01', '满100减20');
INSERT INTO t_m_member_ticket VALUES ('T01', 'M0001', '2020-01-01', '2099-12-31', 100, 20, 'N');
INSERT INTO selrofen_sys_parameter VALUES ('sisspay_id', 'PAY-001', '商汇店铺ID');
-- 002 ScanOrderHelper: two paid bills on 2026-12-01 (the boss report's takings).
INSERT INTO selrofen_u_checkout_master VALUES ('P00000000000001', 'B00000000000001', 'A01', 4, 120.00, 110.00, '0001', '2026-12-01 12:10:00'),
  ('P00000000000002', 'B00000000000002', 'B01', 6, 200.00, 190.00, '0001', '2026-12-01 19:30:00');
-- KZ client (016/018): table types, business times, dish types, cooking methods, a fixed charge, a settled bill with its
-- order notice and an open bill.
INSERT OR IGNORE INTO selrofen_bt_table_type VALUES ('01', '大厅'), ('02', '包间');
INSERT OR IGNORE INTO selrofen_bt_bustype VALUES ('01', '午市', '10:00'), ('02', '晚市', '17:00');
INSERT OR IGNORE INTO selrofen_bt_dish_type VALUES ('01', '热菜'), ('02', '主食'), ('03', '饮品');
INSERT OR IGNORE INTO selrofen_cp_memo_type VALUES ('01', '口味');
INSERT OR IGNORE INTO selrofen_cp_memo VALUES ('001', '少辣', '01', 0, 'N'), ('002', '加辣', '01', 1.00, 'Y');
INSERT INTO selrofen_cp_dish_memo VALUES ('0000001', '001'), ('0000001', '002');
INSERT OR IGNORE INTO selrofen_bt_teafee VALUES ('01', '茶位费', 3.00);
INSERT INTO selrofen_kz_table VALUES ('B2026000001', 'A01', 2, '1', 'P2026000001', datetime('now', 'localtime'), '不要香菜', 'KZ20260001', 5.00),
  ('B2026000002', 'A02', 3, '0', NULL, datetime('now', 'localtime'), '', 'KZ20260002', 0);
INSERT INTO selrofen_kz_orderdish (ch_billno, int_id, ch_dishno, vch_spec, num_num, num_price, num_price_org, num_price_add, ch_presentflag, vch_kz_flowid) VALUES
  ('B2026000001', 1, '0000001', '', 1, 38.00, 38.00, 1.00, 'N', 'KZS1'), ('B2026000001', 2, '0000002', '', 2, 2.00, 2.00, 0, 'N', 'KZS2'),
  ('B2026000002', 1, '0000003', '', 2, 12.50, 12.50, 0, 'N', 'KZS3');
INSERT INTO selrofen_kz_orderdish_memo VALUES ('B2026000001', 1, '002', '加辣', 1, 1.00);
INSERT INTO selrofen_kz_order_notice (vch_fOrderNum, vch_fTableCode, vch_fOrderState, vch_billno, vch_payno) VALUES ('KZ20260001', 'A01', '1', 'B2026000001', 'P2026000001');
-- 014: the store's members (S0001 shares M0001's open id, so the branch type decides which one is found), M0001's points.
INSERT OR IGNORE INTO t_m_member_type (ch_typeno, vch_typename) VALUES ('S1', '门店会员');
INSERT INTO t_m_member (vch_memberno, vch_member, ch_typeno, vch_cardno, vch_handtel, wx_openid) VALUES
  ('S0001', '王五', 'S1', 'SC0001', '13700000001', 'openid-m0001'), ('S0002', '赵六', 'S1', 'SC0002', '13700000002', '');
INSERT INTO t_hq_m_point (vch_memberno, ch_branchno, ch_type, num_point, dt_operdate) VALUES ('M0001', '001', '1', 10, '2024-01-05 12:00:00'),
  ('M0001', '002', '2', 30, '2024-02-05 12:00:00'), ('M0001', '001', '4', -20, '2024-03-05 12:00:00');
INSERT OR IGNORE INTO t_sys_system VALUES ('prod_code', '产品编号', 'issrestv8'), ('prod_ver', '产品版本', '8.0.1'), ('prod_name', '产品名称', '食通天8');
-- A set meal (0000004: a main and a drink to choose), two return reasons, a weekend special price.
INSERT INTO selrofen_bt_dish (ch_dishno, vch_dishname, vch_spell, ch_unitno, num_price1, num_m_price1, ch_seriesno, ch_typeno, ch_suitflag, ch_discount) VALUES
  ('0000004', '午市套餐', 'WSTC', '01', 45.00, 42.00, '01', '01', 'Y', 'N');
INSERT INTO selrofen_bt_dish_suit (ch_suitno, int_suititem, ch_dishno, num_num, num_price_add, ch_default) VALUES
  ('0000004', 1, '0000001', 1, 0, 'Y'), ('0000004', 2, '0000003', 1, 0, 'Y'), ('0000004', 2, '0000002', 2, 1.50, 'N');
INSERT INTO selrofen_bt_reason (vch_reason, vch_type) VALUES ('上菜太慢', '退菜'), ('菜品有误', '退菜'), ('老顾客', '赠送');
INSERT INTO selrofen_bt_dish_special (ch_dishno, num_price1, num_m_price1, dt_begin, dt_end, dt_starttime, dt_endtime, ch_sun, ch_mon, ch_tues, ch_wed, ch_thurs, ch_friday, ch_sat) VALUES
  ('0000003', 8.00, 8.00, '2026-01-01 00:00:00', '2099-12-31 23:59:59', '11:00', '14:00', 'Y', 'N', 'N', 'N', 'N', 'N', 'Y');
-- 002 ScanOrderHelper's member jobs: a store member with a password and a stored-value account (100.00, 80.00 of it paid in) and 50 points; two gifts.
INSERT INTO t_m_member (vch_memberno, vch_member, ch_typeno, vch_cardno, vch_handtel, vch_openid, vch_password) VALUES
  ('S0003', '孙七', 'S1', 'SC0003', '13700000003', 'openid-s3', '8888');
INSERT INTO t_m_curamount (vch_memberno, num_amount, num_real_amount, num_point) VALUES ('S0003', 100.00, 80.00, 50);
INSERT INTO t_m_gift (ch_giftno, vch_giftname, num_point) VALUES ('G01', '可乐', 20), ('G02', '果盘', 100);
-- 002 ScanOrderHelper's bus actions: units and pay modes; the dish lines and payments of the two paid bills of 2026-12-01
-- (B..01: a dish below list price, a returned rice, a drink given free; B..02: a set meal, drinks at 80 %).
INSERT OR IGNORE INTO selrofen_bt_unit VALUES ('01', '份'), ('02', '碗'), ('03', '杯');
INSERT OR IGNORE INTO selrofen_bt_paymode VALUES ('01', '现金'), ('05', '微信支付'), ('06', '会员卡');
INSERT INTO selrofen_u_tmp_orderdish (ch_billno, ch_tableno, ch_dishno, num_num, num_back, num_price, num_price_org, int_discount, ch_presentflag, ch_payno) VALUES
  ('B00000000000001', 'A01', '0000001', 3, 0, 38.00, 40.00, 100, 'N', 'P00000000000001'),
  ('B00000000000001', 'A01', '0000002', 4, 1, 2.00, 2.00, 100, 'N', 'P00000000000001'),
  ('B00000000000001', 'A01', '0000003', 1, 0, 12.50, 12.50, 100, 'Y', 'P00000000000001'),
  ('B00000000000002', 'B01', '0000004', 4, 0, 45.00, 45.00, 100, 'N', 'P00000000000002'),
  ('B00000000000002', 'B01', '0000003', 2, 0, 12.50, 12.50, 80, 'N', 'P00000000000002');
INSERT INTO selrofen_u_orderdish_log (int_orderflow, ch_type, vch_reason) SELECT int_flowID, '1', '上菜太慢' FROM selrofen_u_tmp_orderdish
  WHERE ch_billno = 'B00000000000001' AND ch_dishno = '0000002';
INSERT INTO selrofen_u_orderdish_log (int_orderflow, ch_type, vch_reason) SELECT int_flowID, '2', '老顾客' FROM selrofen_u_tmp_orderdish
  WHERE ch_billno = 'B00000000000001' AND ch_dishno = '0000003';
INSERT INTO selrofen_u_checkout_detail (ch_payno, ch_billno, ch_paymodeno, num_realamount, vch_memberno, dt_operdate) VALUES
  ('P00000000000001', 'B00000000000001', '01', 110.00, '', '2026-12-01 12:10:00'),
  ('P00000000000002', 'B00000000000002', '05', 150.00, '', '2026-12-01 19:30:00'),
  ('P00000000000002', 'B00000000000002', '06', 40.00, 'M0001', '2026-12-01 19:30:00');
-- 003's services through examples/AssistantService: an operator who may give down to 80%, dish units, a spec, and the
-- discount plan 01 (hot dishes at 80%, all day, every day).
INSERT OR IGNORE INTO selrofen_sys_operator (vch_operID, vch_operator, vch_password, int_discount) VALUES ('0001', '小周', '1234', 80);
INSERT OR IGNORE INTO selrofen_bt_unit VALUES ('01', '份'), ('02', '碗'), ('03', '杯');
INSERT INTO selrofen_bt_dish_spec VALUES ('0000003', '大杯', 15.00);
INSERT OR IGNORE INTO selrofen_bt_project (ch_projectno, vch_projectname, ch_dishflag, dt_begin, dt_end, dt_begintime, dt_endtime) VALUES
  ('01', '热菜八折', 'Y', '2020-01-01 00:00:00', '2099-12-31 23:59:59', '00:00:00', '23:59:59');
INSERT INTO selrofen_bt_project_detail VALUES ('01', '01', 80);
-- 003's PayService: the shop's WeChat and Alipay merchant settings (Alipay as an authorised ISV, so no keys here).
INSERT OR IGNORE INTO selrofen_sys_parameter VALUES ('wxpay_appid', 'wx0000000000000001', '微信公众号'), ('wxpay_mch_id', '1900000001', '微信商户号'),
  ('wxpay_sub_mch_id', '1900000101', '微信子商户号'), ('wxpay_key', 'WXKEY0001', '微信密钥'), ('alipay_appid', '2021000000000001', '支付宝应用'),
  ('alipay_store_id', '001', '支付宝门店'), ('alipay_appauth', '1', '支付宝授权方式');
-- 014/015: the store member S0001's account (110 topped up, 100 of it paid in, 20 spent: 90 left, 80 of it paid in) and points.
INSERT INTO t_m_curamount (vch_memberno, num_amount, num_real_amount, num_point, vch_amount) VALUES ('S0001', 90.00, 80.00, 40, '90.00');
INSERT INTO t_m_deposit (vch_memberno, num_deposit, num_realamount, ch_deposit_mode, dt_operdate) VALUES ('S0001', 110, 100, '1', '2024-07-01 12:00:00');
INSERT INTO t_m_pay (vch_memberno, num_pay, ch_payno, ch_memo, dt_operdate) VALUES ('S0001', 20.00, 'P00000000000004', 'B00000000000004', '2024-08-01 12:00:00');
INSERT INTO t_m_point (vch_memberno, ch_type, num_point, dt_operdate) VALUES ('S0001', '1', 40, '2024-08-01 12:00:00');
-- KZ upload: a full-amount promotion of this branch (two tiers, drinks excluded) and one of branch 002 only;
-- an approved dish promotion sheet of this branch (two dishes) and one not yet approved.
INSERT INTO selrofen_bt_promotion VALUES ('P001', '满100减10', '2026-01-01 00:00:00', '2099-12-31 23:59:59'), ('P002', '二店满50减5', '2026-01-01 00:00:00', '2099-12-31 23:59:59');
INSERT INTO selrofen_bt_promotion_branch VALUES ('P001', '001'), ('P002', '002');
INSERT INTO selrofen_bt_promotion_pro VALUES ('P001', 100, 10), ('P001', 200, 25), ('P002', 50, 5);
INSERT INTO selrofen_bt_promotion_type VALUES ('P001', '03'), ('P002', '03');
INSERT INTO selrofen_bt_dish_promotion_master VALUES ('DP0001', '午市特惠', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Y'),
  ('DP0002', '待审特惠', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'N');
INSERT INTO selrofen_bt_dish_promotion_detail VALUES ('DP0001', '0000001', '', 30.00), ('DP0001', '0000003', '', 10.00), ('DP0002', '0000002', '', 1.00);
INSERT INTO cyhq_bt_dish_promotion_branch VALUES ('DP0001', '001'), ('DP0002', '001');
-- Points: a store member earns 1 point a 10 spent; head office: 普通会员 1 point a 10 of the bill, 金卡会员 2 points a 10 of
-- each dish series' takings, doubled.
INSERT INTO t_m_member_calc VALUES ('S1', 10, 1);
UPDATE t_hq_m_member_type SET ch_area_flag = '4', ch_calc_type = '1', num_point_mul = 1 WHERE ch_typeno = '01';
UPDATE t_hq_m_member_type SET ch_area_flag = '3', ch_calc_type = '1', num_point_mul = 2 WHERE ch_typeno = '02';
INSERT INTO t_hq_m_member_calc (ch_typeno, num_amount, int_calc) VALUES ('01', 10, 1), ('02', 10, 2);
INSERT INTO t_hq_m_dish_series_calc VALUES ('02', '01', 10, 2), ('02', '03', 10, 2);
-- Store regions: two regions, both branches in 华北区.
INSERT INTO selrofen_hq_branch_area VALUES ('01', '华北区'), ('02', '华东区');
UPDATE selrofen_hq_branch_info SET ch_areano = '01';
