-- Stand-in for the POS's SQL Server: pr_wct_kz_update_dish_price, a price the KZ cloud changed on a dish line.
CREATE PROCEDURE pr_wct_kz_update_dish_price @billno varchar(15), @tableno varchar(10), @int_id int, @price decimal(18,2), @amt_change decimal(18,2)
AS
UPDATE selrofen_kz_orderdish SET num_price = @price WHERE ch_billno = @billno AND int_id = @int_id
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
