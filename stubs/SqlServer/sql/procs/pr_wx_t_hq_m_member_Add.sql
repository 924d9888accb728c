-- Stand-in for the POS's member registration by phone (015 MemberRepository.Reister): a phone already on file gets the
-- open id bound ('用户已存在'); a new one becomes a member of the first member type with an empty account ('用户注册成功').
CREATE PROCEDURE pr_wx_t_hq_m_member_Add @vch_memberno varchar(20), @vch_member varchar(40), @vch_handtel varchar(20), @ch_state varchar(40),
  @ch_cardflag varchar(1), @vch_cardno varchar(20), @vch_operID varchar(6), @wx_openid varchar(50), @errorMsg varchar(50) OUTPUT AS
BEGIN
  IF EXISTS (SELECT 1 FROM t_hq_m_member WHERE vch_handtel = @vch_handtel)
  BEGIN
    UPDATE t_hq_m_member SET wx_openid = @wx_openid WHERE vch_handtel = @vch_handtel
    SET @errorMsg = '用户已存在'
    RETURN 0
  END
  DECLARE @typeno varchar(2)
  SELECT @typeno = MIN(ch_typeno) FROM t_hq_m_member_type
  INSERT INTO t_hq_m_member (vch_memberno, vch_member, vch_handtel, ch_typeno, vch_cardno, ch_state, ch_cardflag, vch_operID, wx_openid, dt_operdate)
    VALUES (@vch_memberno, @vch_member, @vch_handtel, @typeno, @vch_cardno, @ch_state, @ch_cardflag, @vch_operID, @wx_openid, GETDATE())
  INSERT INTO t_hq_m_curamount (vch_memberno, num_point, vch_amount) VALUES (@vch_memberno, 0, '0')
  SET @errorMsg = '用户注册成功'
END
