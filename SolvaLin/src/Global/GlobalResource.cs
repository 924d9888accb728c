// The register's settings (read from KzUser.config by InitConfig) and the signed-in operator with its rights.
using System.Collections;
using System.Data;

namespace SolvaLin.Global
{
    public static class GlobalResource
    {
        /// <summary>Every entry of every section of KzUser.config, by element name.</summary>
        public static Hashtable UserConfig = new Hashtable();
        /// <summary>The entries of the User section (written by CommonMethod.SetNewUserConfigElement).</summary>
        public static Hashtable NewUserConfig = new Hashtable();
        /// <summary>The entries of the Base section (Log, ServerUrl).</summary>
        public static Hashtable BaseConfig = new Hashtable();

        public static string OperId = string.Empty, OperName = string.Empty, ShopId = string.Empty, ShopName = string.Empty;
        public static string PayKey = string.Empty, posVersion, fIsUseGoodsSubNum, isSalespersonCrossPointSales, fEvmetorShopCode;
        public static string POSPRINTER, posPrinterName, posPrinterPhone;

        // The operator's rights, as the sign-in answer's userQXMap gives them.
        public static string AddMember, getQrCode, getShopOrderSelf, memberBusiness, packageQuery, packageReturn, packageSales,
            projectClear, projectClearReturn, queryCardStore, queryGoodsSales, queryKzSales, quickClear, rechargeMoney, rechargeReturn,
            goodsStorage, goodsPickUp, goodsStorageOrPickUpQuery, shopCashCheck, SHOP_SUPER_SALES, SHOP_MallSend,
            SHOP_PROJECT_CHANGECARD, SHOP_PROJECT_PRICECHANGE;

        /// <summary>Goods kinds for the goods picker (Name shown, Val sent as fGoodsType).</summary>
        public static DataTable GetcGoodsTypeTable() => Table("全部", "", "商品", "1", "服务", "2");

        /// <summary>Voucher kinds for the voucher goods picker.</summary>
        public static DataTable GetQuanTypeTable() => Table("全部", "", "折扣券", "1", "现金券", "2", "项目券", "4");

        static DataTable Table(params string[] pairs)
        {
            var t = new DataTable();
            t.Columns.Add("Name");
            t.Columns.Add("Val");
            for (int i = 0; i < pairs.Length; i += 2) t.Rows.Add(pairs[i], pairs[i + 1]);
            return t;
        }
    }
}
