/*
 * Returns dish categories for synchronisation through one lazily created ItemTypeModel that
 * delegates to ItemTypeRepository; the repository de-duplicates with DISTINCT, so each branch and
 * category pair appears once per useflag value even when many dishes share it.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class ItemTypeModel
    {
        static volatile ItemTypeModel _instance = null;
        static readonly object LockHelper = new object();

        public static ItemTypeModel GetInstance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new ItemTypeModel();
                        }
                    }
                }
                return _instance;
            }
        }


        private readonly ItemTypeRepository _ItemTypeRepository = new ItemTypeRepository();

        /// <summary>
        /// 餐饮商品分类信息同步
        /// </summary>
        /// <param name="shopId">门店</param>
        /// <returns></returns>
        public List<ItemType> GetItemType(string shopId)
        {
            return _ItemTypeRepository.GetItemType(shopId);
        }
    }
}
