/*
 * Maps local table, table type, item, item type, business period and cooking-method models into
 * the KZ models of the socket middleware, producing one output entry per input in the same order.
 * String codes and names are trimmed, and prices are turned from currency units into integer
 * hundredths. Fields that are trimmed without a null guard must be non-null, or Trim throws and
 * the whole conversion fails. The input lists must also be non-null, except in Convert2KZBusTime,
 * which returns an empty list for null.
 */
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.KZSocketMiddleware.KZModel;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using System;
using System.Collections.Generic;

namespace JalviNo.Dinner.WCT3.KZClientService
{
    public class ModelToKZModel
    {
        public static List<KZTableInfo> Convert2KZtableInfo(List<TableInfo> tableInfos)
        {
            var kzTableInfos = new List<KZTableInfo>();
            tableInfos.ForEach(p =>
            {
                var kztablein = new KZTableInfo();
                // tableno, tablename and typeno must all be non-null, since each one is trimmed
                // directly.
                kztablein.fTableCode = p.tableno.Trim();
                kztablein.fTableName = p.tablename.Trim();
                kztablein.fTableType = p.typeno.Trim();

                kzTableInfos.Add(kztablein);
            });
            return kzTableInfos;
        }

        public static List<KZTableType> Convert2KZTableType(List<TableType> tableTypes)
        {
            var kzTableTypes = new List<KZTableType>();
            tableTypes.ForEach(p =>
            {
                var kztabletypein = new KZTableType();
                kztabletypein.fTableTypeCode = p.typeno.Trim();
                kztabletypein.fTableTypeName = p.typename.Trim();
                kzTableTypes.Add(kztabletypein);
            });
            return kzTableTypes;
        }

        public static List<KZGoodsInfo> Convert2KZGoodsInfo(List<ItemInfo> itemInfos)
        {

            var kzGoodsInfos = new List<KZGoodsInfo>();

            itemInfos.ForEach(
                 p =>
                 {
                     var kzGoodsInfoin = new KZGoodsInfo();

                  kzGoodsInfoin.fGoodsNum = p.item_no.Trim();//客至=当前品牌编码 fGoodsNum
                  kzGoodsInfoin.fGoodsName = p.item_name.Trim();//fGoodsName  商品的名称
                  kzGoodsInfoin.fGoodsTypeNum = p.typeno.Trim();//分类编号  fGoodsTypeNum
                  kzGoodsInfoin.fGoodsTypeName = p.typename.Trim();//分类名称 fGoodsTypeName
                  kzGoodsInfoin.fUnit = p.item_unit.Trim();//单位 fUnit
                  kzGoodsInfoin.fSizeName = p.item_spec == null ? "" : p.item_spec.Trim();//尺寸名称(规格)
                  // Convert.ToInt32 rounds to the nearest integer, with ties going to the even
                  // number: a price of 3.456 gives 345.6 and becomes 346.
                  kzGoodsInfoin.fSalePrice = Convert.ToInt32(p.item_price * 100); //销售价
                  kzGoodsInfoin.fStatus = p.istangshi ? "1" : "0";   //fstarus  0不隐藏 1隐藏 
                  kzGoodsInfoin.fWeight = p.isWeight;//是否称重
                  kzGoodsInfoin.fCurrentPrice = p.isCurrentPrice;//是否时价 string
                  // Any non-empty isFixed must be numeric text, or Convert.ToInt32 throws.
                  kzGoodsInfoin.fFixed = string.IsNullOrEmpty(p.isFixed) ? 0 : Convert.ToInt32(p.isFixed);//是否固定加价
                  kzGoodsInfos.Add(kzGoodsInfoin);
              });
            return kzGoodsInfos;
        }

        public static List<KZBusTime> Convert2KZBusTime(List<BusTypeModel> bustypes)
        {
            var kzBusTimes = new List<KZBusTime>();
            // The null-conditional call means a null list yields an empty result instead of
            // throwing; the values are copied without trimming.
            bustypes?.ForEach(p =>
            {
                var kzBusTimein1 = new KZBusTime();
                kzBusTimein1.fBusStartTime = p.dt_begin;
                kzBusTimein1.fBusTimeCode = p.ch_bustype;
                kzBusTimein1.fBusTimeName = p.vch_name;
                kzBusTimes.Add(kzBusTimein1);
            });
            return kzBusTimes;
        }

        public static List<KZGoodsType> Convert2KZGoodsType(List<ItemType> itemTypes)
        {
            var kzGoodsType = new List<KZGoodsType>();
            itemTypes.ForEach(p =>
            {
                var kzGoodsTypein = new KZGoodsType();

                kzGoodsTypein.fGoodsTypeNum = p.type_no.Trim();
                kzGoodsTypein.fGoodsTypeName = p.type_name.Trim();
                kzGoodsType.Add(kzGoodsTypein);
            });
            return kzGoodsType;
        }

        public static List<KZCook> Convert2KZCook(List<ItemOperationMethod> itemOperationMethods)
        {
            var kzCooks = new List<KZCook>();
            itemOperationMethods.ForEach(p =>
            {
                var kzCookin = new KZCook();
                //标识一个做法的唯一性
                kzCookin.fGoodsNum = p.item_no.Trim();//商品编号
                kzCookin.fCookCode = p.ch_memono.Trim();//做法编号
                kzCookin.fCookName = (p.vch_memo ?? "").Trim();//做法名称
                // Unlike the item price, the cast truncates rather than rounds: 3.456 gives 345.6
                // and becomes 345.
                kzCookin.fPrice = (int)(Convert.ToDecimal(p.num_price) * 100);//做法增加的单价
                // qtyflag "Y" maps to 1, "B" maps to 2, and anything else, including null, maps to
                // 0.
                kzCookin.fIfGoodsCount = p.qtyflag == "Y" ? 1 : p.qtyflag == "B" ? 2 : 0;//标识该做法是否需要记重量   1为需要 0为不需要
                // fCookSign and fCookSingle default to "1" when missing or empty; any other value
                // passes through untrimmed.
                kzCookin.fCookSign = string.IsNullOrEmpty(p.fCookSign) ? "1" : p.fCookSign;//标识该做法是否可以叠加
                kzCookin.fCookSingle = string.IsNullOrEmpty(p.fCookSingle) ? "1" : p.fCookSingle;//标识做法是否是1叠加
                // The cook type code and name are copied as they are, untrimmed and possibly null.
                kzCookin.fCookType = p.ch_memotypeno;
                kzCookin.fCookTypeName = p.ch_memotypename;
                kzCooks.Add(kzCookin);
            });
            return kzCooks;
        }

    }
}
