/*
 * Describes one promotion by its code and name, with a discount amount and the list of Good items
 * it covers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    /// <summary>
    /// pos机使用实体类
    /// </summary>
    public class SalesPrograms
    {
       private string _salesCode = string.Empty;
       /// <summary>
       /// 促销编码
       /// </summary>
       public string salesCode
       {
           get { return _salesCode; }
           set { _salesCode = value; }
       }
       private string _salesName = string.Empty;
       /// <summary>
       /// 促销名称
       /// </summary>
       public string salesName
       {
           get { return _salesName; }
           set { _salesName = value; }
       }
       /// <summary>
       /// A double that is never set reads as 0, so a promotion with no discount assigned shows no
       /// discount.
       /// </summary>
       private double _disCountPrice;
       /// <summary>
       /// 商品优惠金额
       /// </summary>
       public double disCountPrice
       {
           get { return _disCountPrice; }
           set { _disCountPrice = value; }
       }

       /// <summary>
       /// Unlike the package item list, this list is not created up front. It stays null until
       /// assigned, so callers must check it before adding to it or looping over it.
       /// </summary>
       private List<Good> _goodsInfo;
       /// <summary>
       /// 促销含有的商品
       /// </summary>
       public List<Good> goodsInfo
       {
           get { return _goodsInfo; }
           set { _goodsInfo = value; }
       }
    }
}
