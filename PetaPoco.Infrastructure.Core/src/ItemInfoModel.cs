/*
 * Supplies dish records for synchronisation via a single lazily created ItemInfoModel that
 * forwards the shop id to its ItemInfoRepository; the id only labels each row's shopid column, and
 * which query runs depends on the SqlEnvironment branch settings read inside the repository.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class ItemInfoModel
    {
        static volatile ItemInfoModel _instance = null;
        static readonly object LockHelper = new object();

        public static ItemInfoModel GetInstance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new ItemInfoModel();
                        }
                    }
                }
                return _instance;
            }
        }


        /// <summary>
        /// One repository per singleton, shared by all callers.
        /// </summary>
        private readonly ItemInfoRepository _ItemInfoRepository = new ItemInfoRepository();
        /// <summary>
        /// 餐饮商品信息同步
        /// </summary>
        /// <param name="shopId">门店</param>
        /// <returns></returns>
        public List<ItemInfo> GetItemInfo(string shopId)
        {
            return _ItemInfoRepository.GetItemInfo(shopId);
        }
    }
}
