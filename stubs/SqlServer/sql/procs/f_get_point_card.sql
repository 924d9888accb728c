-- Stand-in for the POS's SQL Server: f_get_point_card(card, amount), the points a store member earns for an amount by its type's rule
-- (t_m_member_calc: int_calc points for each whole num_amount); 0 for a card without a rule.
CREATE FUNCTION f_get_point_card(@card_id varchar(30), @amount decimal(18,2))
RETURNS decimal(18,2)
AS
BEGIN
  RETURN COALESCE((SELECT CAST(@amount / c.num_amount AS int) * c.int_calc FROM t_m_member m JOIN t_m_member_calc c ON c.ch_typeno = m.ch_typeno
    WHERE m.vch_memberno = @card_id AND c.num_amount > 0), 0)
END
