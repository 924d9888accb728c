/*
 * Hands out a shop's menu data: items, item types, cooking methods and per-store item details.
 * Each method fetches its list by shopId from a model singleton and returns it as is, with no
 * input check and no APIResult wrapper.
 */
using PetaPoco.Framework.Common;
using PetaPoco.Infrastructure;
using JalviNo.ClientService.Common;
using JalviNo.ClientService.Model;
using JalviNo.ProxyMiddleWare.Interfaces;
using JalviNo.ProxyMiddleWare.Model;
using System.Collections.Generic;
using IBranch = PetaPoco.Infrastructure.Core;

namespace JalviNo.ClientService.Services
{
    /// <summary>
    /// 服务端上传数据给客户端
    /// </summary>
    public class ProxyUploadDataServicecs
    {
        #region 菜品类信息表

        public List<ItemInfo> GetItemInfo(string shopId)
        {

            // IBranch is an alias for the PetaPoco.Infrastructure.Core namespace, so each call in
            // this class goes to a model singleton in that namespace.
            var temp = IBranch.ItemInfoModel.GetInstance.GetItemInfo(shopId);

            return temp;
        }



        #endregion


        #region 菜品类型信息表

        public List<ItemType> GetItemType(string shopId)
        {

            var temp = IBranch.ItemTypeModel.GetInstance.GetItemType(shopId);

            return temp;
        }
        #endregion


        #region 做法信息表

        public List<ItemOperationMethod> GetItemOperationMethod(string shopId)
        {

            var temp = IBranch.ItemOperationMethodModel.GetInstance.GetItemOperationMethod(shopId);

            return temp;
        }

        #endregion


        #region 门店菜品详情信息表

        /// <summary>
        /// Returns the per-store item detail rows for shopId, unfiltered.
        /// </summary>
        public List<ItemBranchInfo> GetItemBranchInfo(string shopId)
        {

            var temp = IBranch.ItemBranchInfoModel.GetInstance.GetItemBranchInfo(shopId);

            return temp;
        }
        #endregion
    }
}
