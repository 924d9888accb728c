-- Stand-in for the POS's member registration by phone (015 MemberRepository.Reister): a phone already on file gets the
-- open id bound ('用户已存在'); a new one becomes a member of the first member type with an empty account ('用户注册成功').
-- The member goes where the POS keeps its members: the store tables t_m_* for a single shop (t_sys_system Is_Distributed 0)
-- or a branch of a non-central chain (2 with selrofen_sys_company ch_focus 0), the head-office tables t_hq_m_* otherwise.
CREATE PROCEDURE pr_wx_t_hq_m_member_Add @vch_memberno varchar(20), @vch_member varchar(40), @vch_handtel varchar(20), @ch_state varchar(40),
  @ch_cardflag varchar(1), @vch_cardno varchar(20), @vch_operID varchar(6), @wx_openid varchar(50), @errorMsg varchar(50) OUTPUT AS
BEGIN
  DECLARE @typeno varchar(2)
  DECLARE @branchtype varchar(1)
  DECLARE @focus varchar(1)
  SELECT @branchtype = sys_var_value FROM t_sys_system WHERE sys_var_id = 'Is_Distributed'
  SELECT TOP 1 @focus = ch_focus FROM selrofen_sys_company
  IF @branchtype = '0' OR (@branchtype = '2' AND @focus = '0')
  BEGIN
    IF EXISTS (SELECT 1 FROM t_m_member WHERE vch_handtel = @vch_handtel)
    BEGIN
      UPDATE t_m_member SET wx_openid = @wx_openid WHERE vch_handtel = @vch_handtel
      SET @errorMsg = '用户已存在'
      RETURN 0
    END
    SELECT @typeno = MIN(ch_typeno) FROM t_m_member_type
    INSERT INTO t_m_member (vch_memberno, vch_member, ch_typeno, vch_cardno, vch_handtel, ch_state, wx_openid)
      VALUES (@vch_memberno, @vch_member, @typeno, @vch_cardno, @vch_handtel, @ch_state, @wx_openid)
    INSERT INTO t_m_curamount (vch_memberno, num_amount, num_real_amount, num_point, vch_amount) VALUES (@vch_memberno, 0, 0, 0, '0')
    SET @errorMsg = '用户注册成功'
    RETURN 0
  END
  IF EXISTS (SELECT 1 FROM t_hq_m_member WHERE vch_handtel = @vch_handtel)
  BEGIN
    UPDATE t_hq_m_member SET wx_openid = @wx_openid WHERE vch_handtel = @vch_handtel
    SET @errorMsg = '用户已存在'
    RETURN 0
  END
  SELECT @typeno = MIN(ch_typeno) FROM t_hq_m_member_type
  INSERT INTO t_hq_m_member (vch_memberno, vch_member, vch_handtel, ch_typeno, vch_cardno, ch_state, ch_cardflag, vch_operID, wx_openid, dt_operdate)
    VALUES (@vch_memberno, @vch_member, @vch_handtel, @typeno, @vch_cardno, @ch_state, @ch_cardflag, @vch_operID, @wx_openid, GETDATE())
  INSERT INTO t_hq_m_curamount (vch_memberno, num_point, vch_amount) VALUES (@vch_memberno, 0, '0')
  SET @errorMsg = '用户注册成功'
END
