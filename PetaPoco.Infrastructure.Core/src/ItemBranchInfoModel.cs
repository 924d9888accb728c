/*
 * Serves branch records for synchronisation through one lazily created ItemBranchInfoModel; the
 * shop id is passed unchanged to ItemBranchInfoRepository, which echoes it back as the shopid
 * column of every returned row rather than using it to filter branches.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class ItemBranchInfoModel
    {
        static volatile ItemBranchInfoModel _instance = null;
        static readonly object LockHelper = new object();

        public static ItemBranchInfoModel GetInstance
        {
            get
            {
                // Checked twice, outside and inside the lock, so only one instance is ever built
                // even when threads race on first access.
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new ItemBranchInfoModel();
                        }
                    }
                }
                return _instance;
            }
        }


        private readonly ItemBranchInfoRepository _ItemBranchInfoRepository = new ItemBranchInfoRepository();

        /// <summary>
        /// 门店信息同步
        /// </summary>
        /// <param name="shopId">门店</param>
        /// <returns></returns>
        public List<ItemBranchInfo> GetItemBranchInfo(string shopId)
        {
            return _ItemBranchInfoRepository.GetItemBranchInfo(shopId);
        }

    }
}
