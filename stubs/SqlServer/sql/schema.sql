-- Stand-in for the POS's SQL Server: the POS tables (SQLite DDL with SQL Server type names, which set the TDS column types).
CREATE TABLE t_sys_system (sys_var_id nvarchar(50) PRIMARY KEY, sys_var_name nvarchar(100), sys_var_value nvarchar(200));
CREATE TABLE selrofen_sys_company (ch_branchno char(3), ch_focus char(1), vch_company nvarchar(100), vch_address nvarchar(200), vch_tel nvarchar(50),
  vch_servername nvarchar(100), vch_database nvarchar(50), vch_logId nvarchar(50), vch_logpass nvarchar(100), vch_port nvarchar(10));
CREATE TABLE selrofen_hq_branch_info (ch_branchno char(3) PRIMARY KEY, vch_branchname nvarchar(100), ch_type char(1),
  vch_company nvarchar(100), vch_address nvarchar(200), vch_tel nvarchar(50), ch_stopflag char(1) DEFAULT 'N', ch_regflag char(1) DEFAULT 'Y');
CREATE TABLE sys_Assistant_paramter (Pkey nvarchar(50) PRIMARY KEY, PValue nvarchar(500));
CREATE TABLE selrofen_sys_parameter (vch_parameter nvarchar(50) PRIMARY KEY, vch_value nvarchar(500), vch_explain nvarchar(200));
CREATE TABLE selrofen_wx_parameter (vch_parameter nvarchar(50) PRIMARY KEY, vch_value nvarchar(500), vch_explain nvarchar(200));
CREATE TABLE selrofen_bt_table (int_id integer PRIMARY KEY AUTOINCREMENT, ch_tableno char(4), vch_tablename nvarchar(50), ch_typeno char(2), ch_areano char(2),
  int_person int, ch_kind char(1), ch_temp char(1), state char(1));
CREATE TABLE selrofen_bt_dish (ch_dishno char(7) PRIMARY KEY, vch_subno nvarchar(20), vch_dishname nvarchar(100), vch_spec nvarchar(50), ch_unitno char(2),
  vch_spell nvarchar(50), num_price1 decimal(18,2), num_price2 decimal(18,2), num_price3 decimal(18,2), num_m_price1 decimal(18,2), num_m_price2 decimal(18,2),
  num_m_price3 decimal(18,2), ch_seriesno char(2), ch_typeno char(2), ch_editnumflag char(1), ch_suitflag char(1), ch_curflag char(1) DEFAULT 'N', ch_discount char(1),
  ch_eatflag char(1), ch_spellflag char(1), ch_stopflag char(1) DEFAULT 'N', ch_electscale char(1) DEFAULT 'N');
-- Members (head-office tables t_hq_m_*; 015's member service), their coupons and dish vouchers (store tables t_m_*).
CREATE TABLE t_hq_m_member_type (ch_typeno char(2) PRIMARY KEY, vch_typename nvarchar(50));
CREATE TABLE t_hq_m_member (vch_memberno nvarchar(20) PRIMARY KEY, vch_member nvarchar(40), vch_handtel nvarchar(20), ch_typeno char(2),
  vch_cardno nvarchar(20), ch_state char(1), ch_cardflag char(1), vch_operID nvarchar(6), wx_openid nvarchar(50), dt_operdate datetime);
CREATE TABLE t_hq_m_curamount (vch_memberno nvarchar(20) PRIMARY KEY, num_point decimal(18,2), vch_amount nvarchar(100));
CREATE TABLE t_hq_m_deposit (int_id integer PRIMARY KEY AUTOINCREMENT, vch_memberno nvarchar(20), num_deposit decimal(18,2),
  num_realamount decimal(18,2), ch_deposit_mode char(1), dt_operdate datetime);
CREATE TABLE t_m_member_ticket_master (ch_ticketno nvarchar(20) PRIMARY KEY, vch_ticketname nvarchar(50));
CREATE TABLE t_m_member_ticket (ch_ticketno nvarchar(20), vch_memberno nvarchar(20), dt_begin datetime, dt_end datetime,
  num_amt decimal(18,2), num_ticket decimal(18,2), ch_flag char(1));
CREATE TABLE selrofen_bt_dishfav_master (ch_ticketno nvarchar(20) PRIMARY KEY, vch_ticketname nvarchar(50), ch_type char(1), num_amount decimal(18,2));
CREATE TABLE t_m_member_dishfav_detail (ch_ticketno nvarchar(20), vch_memberno nvarchar(20), dt_begin datetime, dt_end datetime, ch_flag char(1));
-- Catalog views the callers query (sysobjects, syscolumns, OBJECT_ID): tables and views from SQLite, procedures and functions
-- (with their parameters as columns) from sql/procs, which the stand-in lists in standin_procs at start.
CREATE TABLE standin_procs (name nvarchar(128), type char(2), param nvarchar(128));
CREATE VIEW sysobjects AS
  SELECT rowid AS id, name, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS xtype, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type
  FROM sqlite_master WHERE type IN ('table', 'view')
  UNION ALL SELECT 1000000 + MIN(rowid), name, type, type FROM standin_procs GROUP BY name, type;
CREATE VIEW syscolumns AS
  SELECT o.id, p.name FROM sysobjects o JOIN pragma_table_info(o.name) p WHERE o.id < 1000000
  UNION ALL SELECT o.id, s.param FROM sysobjects o JOIN standin_procs s ON s.name = o.name WHERE o.id >= 1000000 AND s.param IS NOT NULL;
-- 003 Assistant.Service: open bills and their dishes, online settlement, discounts, sold-out dishes, members, operators, terminals.
ALTER TABLE selrofen_bt_table ADD COLUMN ch_billno char(15);
CREATE TABLE IF NOT EXISTS selrofen_u_tmp_table (ch_billno char(15), ch_tableno char(4), num_cost decimal(18,2) DEFAULT 0, ch_kind char(1) DEFAULT '0',
  ch_remove char(1) DEFAULT '0', ch_state char(1) DEFAULT '1', ch_payno char(15), dt_operdate datetime);
CREATE TABLE IF NOT EXISTS selrofen_u_tmp_orderdish (int_flowID integer PRIMARY KEY AUTOINCREMENT, ch_billno char(15), ch_tableno char(4), ch_dishno char(7),
  vch_spec nvarchar(50) DEFAULT '', num_num decimal(18,2) DEFAULT 1, num_back decimal(18,2) DEFAULT 0, num_price decimal(18,2), num_price_add decimal(18,2) DEFAULT 0,
  num_price_org decimal(18,2), int_discount int DEFAULT 100, vch_memberno nvarchar(20), ch_presentflag char(1) DEFAULT 'N', ch_consult char(1) DEFAULT '0',
  ch_specialflag char(1) DEFAULT 'N', ch_specialflag_m char(1) DEFAULT 'N', ch_faviurable char(1) DEFAULT 'N', ch_payno char(15), ch_alreadypay char(1) DEFAULT 'N',
  ch_suitflag char(1) DEFAULT 'N');
CREATE TABLE IF NOT EXISTS selrofen_u_orderdish_log (int_orderflow int, ch_type char(1), vch_reason nvarchar(50), vch_memo nvarchar(100));
CREATE TABLE IF NOT EXISTS selrofen_u_master (ch_billno char(15), vch_disproject nvarchar(50));
CREATE TABLE IF NOT EXISTS selrofen_u_tmp_master (ch_billno char(15), vch_disproject nvarchar(50));
CREATE TABLE IF NOT EXISTS selrofen_u_checkout_detail (ch_payno char(15), ch_billno char(15), ch_paymodeno char(2), num_realamount decimal(18,2),
  vch_voucherno nvarchar(30), vch_memberno nvarchar(20), dt_operdate datetime);
CREATE TABLE IF NOT EXISTS wxsf_checkout_tmp_detail (ch_branchno char(3), ch_billno char(15), ch_tableno char(4), ch_paymodeno char(2), num_pay decimal(18,2),
  vch_memberno nvarchar(20), card_remain decimal(18,2), card_point decimal(18,2), dt_operdate datetime, online_payno nvarchar(30));
CREATE TABLE IF NOT EXISTS t_sys_journal (vch_module nvarchar(20), vch_function nvarchar(20), vch_description nvarchar(200), vch_billtype nvarchar(20),
  vch_billno nvarchar(20), vch_operid nvarchar(10), vch_powerid nvarchar(10), dt_operdate datetime, vch_computer nvarchar(20));
CREATE TABLE IF NOT EXISTS selrofen_sys_operator (vch_operID nvarchar(10) PRIMARY KEY, vch_operator nvarchar(20), vch_password nvarchar(50), int_discount int DEFAULT 100);
CREATE TABLE IF NOT EXISTS selrofen_sys_plane (radin_no nvarchar(10), plane nvarchar(20), writer nvarchar(10), update_time datetime, group_no nvarchar(20), vch_cdtflag char(1));
CREATE TABLE IF NOT EXISTS selrofen_u_dish_warn (int_flowID integer PRIMARY KEY AUTOINCREMENT, ch_dishno char(7), vch_spec nvarchar(50) DEFAULT '',
  num_warn decimal(18,2), num_sale decimal(18,2) DEFAULT 0, num_warn_inform decimal(18,2), dt_operdate datetime, dt_end datetime, ch_state char(1) DEFAULT '1',
  vch_operID nvarchar(10), dt_up datetime);
CREATE TABLE IF NOT EXISTS selrofen_bt_unit (ch_unitno char(2) PRIMARY KEY, vch_unitname nvarchar(20));
CREATE TABLE IF NOT EXISTS selrofen_bt_dish_spec (ch_dishno char(7), vch_spec nvarchar(50), num_price1 decimal(18,2));
CREATE TABLE IF NOT EXISTS selrofen_bt_dish_series (ch_seriesno char(2) PRIMARY KEY, vch_seriesname nvarchar(50));
CREATE TABLE IF NOT EXISTS selrofen_bt_project (ch_projectno char(3) PRIMARY KEY, vch_projectname nvarchar(50));
CREATE TABLE IF NOT EXISTS t_m_member_type (ch_typeno char(2) PRIMARY KEY, vch_typename nvarchar(50), ch_favourable char(1), int_discount int, ch_projectno char(3),
  ch_pricekind char(1));
CREATE TABLE IF NOT EXISTS t_m_member (vch_memberno nvarchar(20) PRIMARY KEY, vch_member nvarchar(50), ch_typeno char(2), vch_cardno nvarchar(30),
  vch_cardnumber nvarchar(30), vch_tel nvarchar(30), vch_handtel nvarchar(30));
ALTER TABLE t_hq_m_member_type ADD COLUMN ch_favourable char(1);
ALTER TABLE t_hq_m_member_type ADD COLUMN int_discount int;
ALTER TABLE t_hq_m_member_type ADD COLUMN ch_projectno char(3);
ALTER TABLE t_hq_m_member_type ADD COLUMN ch_pricekind char(1);
ALTER TABLE t_hq_m_member ADD COLUMN vch_cardnumber nvarchar(30);
ALTER TABLE t_hq_m_member ADD COLUMN vch_tel nvarchar(30);
CREATE TABLE IF NOT EXISTS wxsf_order_dish_mid (orderno nvarchar(30) PRIMARY KEY, shopid nvarchar(50), branchno nvarchar(10), openid nvarchar(50),
  total_cost decimal(18,2), memo nvarchar(200), operdate datetime, tableorderno nvarchar(30), tableno nvarchar(10), state char(1), payflag char(1),
  paymode nvarchar(10), wxpayno nvarchar(50), upflag char(1), old_orderno nvarchar(30), online_payno nvarchar(50), card_id nvarchar(30),
  card_remain decimal(18,2), personnum int, ch_billno nvarchar(40));
CREATE TABLE IF NOT EXISTS wxsf_order_detail_mid (int_flowid integer PRIMARY KEY AUTOINCREMENT, orderno nvarchar(30), itemno nvarchar(20),
  item_name nvarchar(100), ordernum decimal(18,2), item_unit nvarchar(20), item_spec nvarchar(50), saleprice decimal(18,2), saleprice_org decimal(18,2),
  suitflag nvarchar(10), sortno int);
CREATE TABLE IF NOT EXISTS wxsf_order_detail_memo_mid (orderno nvarchar(30), itemno nvarchar(20), sortno int, memo_no nvarchar(10), memo_name nvarchar(50),
  num_memo decimal(18,2), num_price decimal(18,2));
CREATE TABLE IF NOT EXISTS selrofen_sys_alipay_order_dcb (vch_orderno nvarchar(20), qrcode_orderno nvarchar(40), qrcode_tradeno nvarchar(40), qrcode nvarchar(200),
  ch_tableno char(4), dt_operdate datetime, ch_paymode char(1), num_payamount decimal(18,2), num_uuamount decimal(18,2), ch_fav_type nvarchar(10),
  vch_operid nvarchar(10), barcode_orderno nvarchar(40), barcode nvarchar(40), barcode_tradeno nvarchar(40), ch_payno char(15));
-- 002 ScanOrderHelper: scan orders downloaded from the cloud, day takings, store member checks.
CREATE TABLE IF NOT EXISTS wxsf_order_dish (shopid nvarchar(50), branchno nvarchar(10), openid nvarchar(50), orderno nvarchar(30) PRIMARY KEY,
  total_cost decimal(18,2), memo nvarchar(200), operdate datetime, tableorderno nvarchar(30), tableno nvarchar(10), state char(1) DEFAULT '0',
  deliverdate nvarchar(30), payflag char(1), paymode nvarchar(10), wxpayno nvarchar(50), upflag char(1), is_proc char(1) DEFAULT '0',
  card_id nvarchar(30), card_remain decimal(18,2), personnum int);
CREATE TABLE IF NOT EXISTS wxsf_order_detail (int_flowid integer PRIMARY KEY AUTOINCREMENT, shopid nvarchar(50), openid nvarchar(50), orderno nvarchar(30),
  itemno nvarchar(20), item_name nvarchar(100), ordernum decimal(18,2), item_unit nvarchar(20), item_spec nvarchar(50), saleprice decimal(18,2),
  saleprice_org decimal(18,2), type nvarchar(10), add_suit decimal(18,2), suitflag nvarchar(10), suitno nvarchar(20), special nvarchar(200),
  operdate datetime, vch_chktext nvarchar(200), vch_dish_memo nvarchar(200));
CREATE TABLE IF NOT EXISTS selrofen_u_checkout_master (ch_payno char(15) PRIMARY KEY, ch_billno char(15), ch_tableno char(4), int_person int,
  num_cost decimal(18,2), num_realamount decimal(18,2), vch_operID nvarchar(10), dt_operdate datetime);
CREATE TABLE IF NOT EXISTS t_m_curamount (vch_memberno nvarchar(20) PRIMARY KEY, num_amount decimal(18,2), num_real_amount decimal(18,2), num_point decimal(18,2));
ALTER TABLE t_m_member ADD COLUMN ch_state char(1) DEFAULT '1';
ALTER TABLE t_m_member ADD COLUMN vch_openid nvarchar(50);
-- KZ client (016/018): table types, business times, dish types, cooking methods, fixed charges, bills and the KZ order notices.
CREATE TABLE IF NOT EXISTS selrofen_bt_table_type (ch_typeno char(2) PRIMARY KEY, vch_typename nvarchar(50));
CREATE TABLE IF NOT EXISTS selrofen_bt_bustype (ch_bustype char(2) PRIMARY KEY, vch_name nvarchar(20), dt_begin nvarchar(8));
CREATE TABLE IF NOT EXISTS selrofen_bt_dish_type (ch_typeno char(2) PRIMARY KEY, vch_typename nvarchar(50));
CREATE TABLE IF NOT EXISTS selrofen_cp_memo_type (ch_typeno char(2) PRIMARY KEY, vch_typename nvarchar(50));
CREATE TABLE IF NOT EXISTS selrofen_cp_memo (ch_no char(3) PRIMARY KEY, vch_print_memo nvarchar(50), ch_typeno char(2), num_price decimal(18,2), ch_qtyflag char(1));
CREATE TABLE IF NOT EXISTS selrofen_cp_dish_memo (ch_dishno char(7), ch_no char(3));
CREATE TABLE IF NOT EXISTS selrofen_bt_teafee (ch_feeno char(2) PRIMARY KEY, vch_feename nvarchar(50), num_price decimal(18,2));
CREATE TABLE IF NOT EXISTS wxsf_dishwarn_up (int_flowID int PRIMARY KEY, dt_up datetime);
CREATE TABLE IF NOT EXISTS selrofen_kz_table (ch_billno char(15) PRIMARY KEY, ch_tableno char(4), int_person int, ch_state char(1), ch_payno char(15),
  dt_operdate datetime, vch_memo nvarchar(100), vch_kzorderno nvarchar(40), num_service decimal(18,2) DEFAULT 0);
CREATE TABLE IF NOT EXISTS selrofen_kz_orderdish (int_flowid integer PRIMARY KEY AUTOINCREMENT, ch_billno char(15), int_id int, ch_dishno char(7),
  vch_spec nvarchar(50) DEFAULT '', num_num decimal(18,2), num_price decimal(18,2), num_price_org decimal(18,2), num_price_add decimal(18,2) DEFAULT 0,
  ch_presentflag char(1) DEFAULT 'N', vch_kz_flowid nvarchar(40));
CREATE TABLE IF NOT EXISTS selrofen_kz_orderdish_memo (ch_billno char(15), int_id int, ch_no char(3), vch_print_memo nvarchar(50), num_num decimal(18,2), num_price decimal(18,2));
CREATE TABLE IF NOT EXISTS selrofen_kz_order_notice (int_flowID integer PRIMARY KEY AUTOINCREMENT, vch_fOrderNum nvarchar(40), vch_fTableCode nvarchar(10),
  vch_fOrderState nvarchar(2), vch_billno nvarchar(20), vch_payno nvarchar(20), ch_state char(1) DEFAULT '0', int_cnt int DEFAULT 0, vch_msg nvarchar(200));
-- The POS's data dictionary view (007 UpgradeManager asks it whether sys_Assistant_paramter is there).
CREATE VIEW IF NOT EXISTS v_sys_DataDict AS SELECT name AS TableName FROM sqlite_master WHERE type IN ('table', 'view');
-- 014's member points (head office t_hq_m_point, store t_m_point); the store member's open id (014 finds and binds it in store mode).
CREATE TABLE IF NOT EXISTS t_hq_m_point (int_flowID integer PRIMARY KEY AUTOINCREMENT, vch_memberno nvarchar(20), ch_branchno char(3), ch_type char(1),
  num_point decimal(18,2), dt_operdate datetime);
CREATE TABLE IF NOT EXISTS t_m_point (int_flowID integer PRIMARY KEY AUTOINCREMENT, vch_memberno nvarchar(20), ch_type char(1), num_point decimal(18,2),
  dt_operdate datetime);
ALTER TABLE t_m_member ADD COLUMN wx_openid nvarchar(50);
-- The set-meal groups, return reasons and special prices that the handheld terminal downloads (003's DownLoadService).
CREATE TABLE IF NOT EXISTS selrofen_bt_dish_suit (int_flowID integer PRIMARY KEY AUTOINCREMENT, ch_suitno char(7), int_suititem int, ch_dishno char(7),
  vch_spec nvarchar(50) DEFAULT '', num_num decimal(18,2), num_price_add decimal(18,2), ch_default char(1) DEFAULT 'N');
CREATE TABLE IF NOT EXISTS selrofen_bt_reason (int_flowID integer PRIMARY KEY AUTOINCREMENT, vch_reason nvarchar(50), vch_type nvarchar(20));
CREATE TABLE IF NOT EXISTS selrofen_bt_dish_special (int_flowID integer PRIMARY KEY AUTOINCREMENT, ch_dishno char(7), vch_spec nvarchar(50) DEFAULT '',
  num_price1 decimal(18,2), num_m_price1 decimal(18,2), dt_begin datetime, dt_end datetime, dt_starttime nvarchar(10), dt_endtime nvarchar(10),
  ch_sun char(1), ch_mon char(1), ch_tues char(1), ch_wed char(1), ch_thurs char(1), ch_friday char(1), ch_sat char(1), ch_stopflag char(1) DEFAULT 'N');
-- 002 ScanOrderHelper's member and gift jobs: the member's password, sex and birthday, the flow, consumption and description of a
-- point entry, the scan-order top-ups (wxsf_member_save_list), the gifts members redeem with points, the members' order appraisals.
ALTER TABLE t_m_member ADD COLUMN vch_password nvarchar(20);
ALTER TABLE t_m_member ADD COLUMN vch_sex char(1);
ALTER TABLE t_m_member ADD COLUMN dt_birthday datetime;
ALTER TABLE t_m_point ADD COLUMN vch_flowno nvarchar(30);
ALTER TABLE t_m_point ADD COLUMN num_consum decimal(18,2);
ALTER TABLE t_m_point ADD COLUMN vch_memo nvarchar(100);
CREATE TABLE IF NOT EXISTS wxsf_member_save_list (flow_no nvarchar(30) PRIMARY KEY, card_id nvarchar(20), openid nvarchar(50), oper_type char(1),
  oper_date datetime, amt decimal(18,2), is_proc char(1) DEFAULT '0', wx_flow_no nvarchar(50), branch_no nvarchar(10), receipt_amt decimal(18,2));
CREATE TABLE IF NOT EXISTS t_m_gift (ch_giftno nvarchar(20) PRIMARY KEY, vch_giftname nvarchar(50), num_point decimal(18,2));
CREATE TABLE IF NOT EXISTS wxsf_vip_appraise (orderno nvarchar(30) PRIMARY KEY, dt_appraise datetime, dt_orderdate datetime, vch_memberno nvarchar(20),
  mobile nvarchar(30), vch_appraise nvarchar(200), num_amount decimal(18,2), vch_paymode nvarchar(20), vch_memo nvarchar(200), vch_memo1 nvarchar(200));
-- The check text and memo of a sent order's dish line (pr_wxsf_order_detail_write_mid_soh's @vch_chktext, @vch_dish_memo).
ALTER TABLE wxsf_order_detail_mid ADD COLUMN vch_chktext nvarchar(200);
ALTER TABLE wxsf_order_detail_mid ADD COLUMN vch_dish_memo nvarchar(200);
-- 002 ScanOrderHelper's bus actions: pay modes (boss reports), table bookings staged and booked (OrderDesk).
CREATE TABLE IF NOT EXISTS selrofen_bt_paymode (ch_paymodeno char(2) PRIMARY KEY, vch_paymodename nvarchar(20));
CREATE TABLE IF NOT EXISTS wxsf_order_desk_mid (orderno nvarchar(30) PRIMARY KEY, shopid nvarchar(50), branchno nvarchar(10), openid nvarchar(50),
  orderman nvarchar(50), telephone nvarchar(30), sex nvarchar(10), personnum int, dishdate datetime, tabletype nvarchar(10), memo nvarchar(200),
  operdate datetime, deliverdate datetime, tableno nvarchar(10), state char(1), distributiondate datetime, payflag char(1), paymode nvarchar(10),
  reservemoney decimal(18,2), card_id nvarchar(30), card_remain decimal(18,2), moneyflag int);
CREATE TABLE IF NOT EXISTS wxsf_order_desk (orderno nvarchar(30) PRIMARY KEY, shopid nvarchar(50), branchno nvarchar(10), openid nvarchar(50),
  orderman nvarchar(50), telephone nvarchar(30), sex nvarchar(10), personnum int, dishdate datetime, tabletype nvarchar(10), memo nvarchar(200),
  operdate datetime, deliverdate datetime, tableno nvarchar(10), state char(1), distributiondate datetime, payflag char(1), paymode nvarchar(10),
  reservemoney decimal(18,2), card_id nvarchar(30), card_remain decimal(18,2), moneyflag int);
-- 003's DiscountService plan discount: a plan's validity (days, hours, weekdays, whether it spares dishes without discount)
-- and its discount per dish type.
ALTER TABLE selrofen_bt_project ADD COLUMN ch_dishflag char(1) DEFAULT 'N';
ALTER TABLE selrofen_bt_project ADD COLUMN dt_begin datetime;
ALTER TABLE selrofen_bt_project ADD COLUMN dt_end datetime;
ALTER TABLE selrofen_bt_project ADD COLUMN dt_begintime nvarchar(8);
ALTER TABLE selrofen_bt_project ADD COLUMN dt_endtime nvarchar(8);
ALTER TABLE selrofen_bt_project ADD COLUMN ch_sun char(1) DEFAULT 'Y';
ALTER TABLE selrofen_bt_project ADD COLUMN ch_mon char(1) DEFAULT 'Y';
ALTER TABLE selrofen_bt_project ADD COLUMN ch_tues char(1) DEFAULT 'Y';
ALTER TABLE selrofen_bt_project ADD COLUMN ch_wed char(1) DEFAULT 'Y';
ALTER TABLE selrofen_bt_project ADD COLUMN ch_thurs char(1) DEFAULT 'Y';
ALTER TABLE selrofen_bt_project ADD COLUMN ch_friday char(1) DEFAULT 'Y';
ALTER TABLE selrofen_bt_project ADD COLUMN ch_sat char(1) DEFAULT 'Y';
CREATE TABLE IF NOT EXISTS selrofen_bt_project_detail (ch_projectno char(3), ch_typeno char(2), int_discount int);
-- 014/015 member accounts in both modes: the store account's balance text (t_m_curamount.vch_amount, as t_hq_m_curamount keeps it),
-- store top-ups t_m_deposit (as t_hq_m_deposit), member payments t_hq_m_pay / t_m_pay (013 MemberAmount/MemberDeposit key int_flowID;
-- 002/003 settlement sets ch_payno on the payment whose ch_memo names the bill).
ALTER TABLE t_m_curamount ADD COLUMN vch_amount nvarchar(100);
CREATE TABLE IF NOT EXISTS t_m_deposit (int_flowID integer PRIMARY KEY AUTOINCREMENT, vch_memberno nvarchar(20), num_deposit decimal(18,2),
  num_realamount decimal(18,2), ch_deposit_mode char(1), dt_operdate datetime);
CREATE TABLE IF NOT EXISTS t_hq_m_pay (int_flowID integer PRIMARY KEY AUTOINCREMENT, vch_memberno nvarchar(20), num_pay decimal(18,2), ch_payno char(15),
  ch_memo nvarchar(200), dt_operdate datetime);
CREATE TABLE IF NOT EXISTS t_m_pay (int_flowID integer PRIMARY KEY AUTOINCREMENT, vch_memberno nvarchar(20), num_pay decimal(18,2), ch_payno char(15),
  ch_memo nvarchar(200), dt_operdate datetime);
-- KZ upload (018 UploadDataService): full-amount promotions (head, branches, amount tiers, excluded dish types) and dish
-- promotion sheets (head with approval state, dish lines, branches), the tables 003's downloads name.
CREATE TABLE IF NOT EXISTS selrofen_bt_promotion (ch_promotionno char(4) PRIMARY KEY, vch_promotionname nvarchar(50), dt_begin datetime, dt_end datetime);
CREATE TABLE IF NOT EXISTS selrofen_bt_promotion_branch (ch_promotionno char(4), ch_branchno char(3));
CREATE TABLE IF NOT EXISTS selrofen_bt_promotion_pro (ch_promotionno char(4), num_amount decimal(18,2), num_favour decimal(18,2));
CREATE TABLE IF NOT EXISTS selrofen_bt_promotion_type (ch_promotionno char(4), ch_typeno char(2));
CREATE TABLE IF NOT EXISTS selrofen_bt_dish_promotion_master (ch_sheetno char(12) PRIMARY KEY, vch_memo nvarchar(100), dt_begin datetime, dt_end datetime,
  ch_state char(1) DEFAULT 'N');
CREATE TABLE IF NOT EXISTS selrofen_bt_dish_promotion_detail (ch_sheetno char(12), ch_dishno char(7), vch_spec nvarchar(50) DEFAULT '', num_price decimal(18,2));
CREATE TABLE IF NOT EXISTS cyhq_bt_dish_promotion_branch (ch_sheetno char(12), ch_branchno char(3));
-- 002's takeout orders (OrderTakeout.Write) as pr_wxsf_order_takeout_write_mid keeps them, taken in by the POS with is_proc 1.
CREATE TABLE IF NOT EXISTS wxsf_order_takeout (orderno nvarchar(30) PRIMARY KEY, shopid nvarchar(50), branchno nvarchar(10), openid nvarchar(50),
  total_cost decimal(18,2), address nvarchar(200), orderman nvarchar(50), telephone nvarchar(30), telephone1 nvarchar(30), memo nvarchar(200),
  operdate datetime, state char(1), deliverdate datetime, payflag char(1), paymode nvarchar(10), wxpayno nvarchar(50), upflag char(1),
  userno nvarchar(20), memberno nvarchar(30), card_remain decimal(18,2), card_point decimal(18,2), point decimal(18,2), ch_getfoodno nvarchar(20),
  is_proc char(1) DEFAULT '0');
-- Member points: the store rule (t_m_member_calc: so many points for each num_amount spent) behind f_get_point_card; a chain's
-- head-office rules by member type (area flag: 1/2/4 on the amount, 3 by dish series, 5 by dish type; calc type 1 the bill, 2 the
-- amount paid; a type's multiple for f_save_clear_point_calc_mul) and the shop's record of points sent to head office (t_mhq_point).
CREATE TABLE IF NOT EXISTS t_m_member_calc (ch_typeno char(2) PRIMARY KEY, num_amount decimal(18,2), int_calc int);
ALTER TABLE t_hq_m_member_type ADD COLUMN ch_area_flag char(1);
ALTER TABLE t_hq_m_member_type ADD COLUMN ch_calc_type char(1);
ALTER TABLE t_hq_m_member_type ADD COLUMN num_point_mul decimal(18,2) DEFAULT 1;
CREATE TABLE IF NOT EXISTS t_hq_m_member_calc (ch_typeno char(2) PRIMARY KEY, ch_spec_calc char(1) DEFAULT 'N', num_amount decimal(18,2),
  int_calc_time int DEFAULT 0, int_calc int, ch_calc char(1) DEFAULT 'N');
CREATE TABLE IF NOT EXISTS t_hq_m_dish_series_calc (ch_typeno char(2), ch_seriesno char(2), num_amount decimal(18,2), num_calc int);
CREATE TABLE IF NOT EXISTS t_hq_m_dish_type_calc (ch_typeno char(2), ch_type char(2), num_amount decimal(18,2), num_calc int);
CREATE TABLE IF NOT EXISTS t_mhq_point (int_flowID integer PRIMARY KEY AUTOINCREMENT, vch_memberno nvarchar(20), ch_type char(1), ch_payno char(15),
  num_point decimal(18,2), vch_memo nvarchar(100), vch_operID nvarchar(10), dt_operdate datetime, vch_cardno nvarchar(20));
-- Store regions (003 downloads selrofen_hq_branch_area, 门店区域) and each branch's region: boss report 3 ranked by region.
CREATE TABLE IF NOT EXISTS selrofen_hq_branch_area (ch_areano char(2) PRIMARY KEY, vch_areaname nvarchar(50));
ALTER TABLE selrofen_hq_branch_info ADD COLUMN ch_areano char(2);
