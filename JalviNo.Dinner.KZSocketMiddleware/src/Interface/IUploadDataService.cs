/*
 * Declares the contract a socket service exposes for upload data: one BranchInfo and lists of
 * item, promotion, table, fee and business-type models, plus members that check a bool, set an
 * item-warn state by flow id, and update an upload state.
 */
using JalviNo.Dinner.KZSocketMiddleware.Model;
using System.Collections.Generic;

namespace JalviNo.Dinner.KZSocketMiddleware.Interface
{
    public interface IUploadDataService : JALVINO.BCP.ISocketServiceBase
    {
        BranchInfo GetBranchInfo();
        List<ItemInfo> GetItemInfo();
        List<ItemInfo> GetItemInfo_ALl();
        List<ItemOperationMethod> GetItemOperationMethod();
        List<ItemPromotionDetail> GetItemPromotionDetail();
        List<ItemPromotionMaster> GetItemPromotionMaster();
        List<ItemSpecialPrice> GetItemSpecialPrice();
        /// <summary>
        /// Returns the same ItemInfo model as the two item queries above, so suit entries share its
        /// fields.
        /// </summary>
        List<ItemInfo> GetItemSuit();
        List<ItemType> GetItemType();
        List<ItemWarn> GetItemWarn();
        List<Promotion> GetPromotion();
        List<PromotionOmType> GetPromotionOmType();
        List<PromotionPro> GetPromotionPro();
        List<TableInfo> GetTableInfo();
        List<TableType> GetTableType();
        List<WaterFeeModel> GetWaterFee();
        List<BusTypeModel> GetBusType();
        void SetItemWarnState(int flowId);
        bool CheckIsCanUploadData();
        void UpdateUploadDataState();
    }
}
