/*
 * Exposes one lazily created BranchInfoModel through GetInstance and forwards each branch lookup
 * unchanged to the BranchInfoRepository held by that instance.
 */
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class BranchInfoModel
    {
        static volatile BranchInfoModel _instance = null;
        static readonly object LockHelper = new object();

        public static BranchInfoModel GetInstance
        {
            get
            {
                // The first null test skips the lock once the instance exists; the second, inside
                // the lock, stops two threads that both saw null from each creating an instance.
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new BranchInfoModel();
                        }
                    }
                }
                return _instance;
            }
        }

        private readonly BranchInfoRepository _BranchInfoRepository = new BranchInfoRepository();

        /// <summary>
        /// 输入分店编号 返回分店基本信息
        /// </summary>
        /// <param name="branchId"></param>
        /// <returns></returns>
        public BranchInfo GetBranchInfo(string branchId)
        {
            return _BranchInfoRepository.GetBranchInfo(branchId);
        }
    }
}
