/*
 * Gives callers one shared BranchModel, created lazily under a lock, whose methods pass a keyword
 * and row range straight to the BranchRepository it holds. GetBranchLog and GetRecordCount take
 * the same keyword, so a caller can page through matching branches and size the pager from the
 * count, which comes back as a string.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class BranchModel
    {

        /// <summary>
        /// volatile makes a fully constructed instance visible to threads that read it outside the
        /// lock.
        /// </summary>
        static volatile BranchModel _instance = null;
        static readonly object LockHelper = new object();

        public static BranchModel GetInstance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new BranchModel();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Created once with the singleton, so every caller shares this repository object.
        /// </summary>
        private readonly BranchRepository _BranchRepository = new BranchRepository();
        /// <summary>
        /// 门店信息
        /// </summary>
        /// <param name="keyword">关键字 （地址，公司名称）</param>
        /// <param name="startIndex">起始行号</param>
        /// <param name="endIndex">结束行号</param>
        /// <returns></returns>
        public List<Branch> GetBranchLog(string keyword, int startIndex, int endIndex)
        {
            return _BranchRepository.GetBranchLog(keyword, startIndex, endIndex);
        }

        /// <summary>
        /// 门店记录总数
        /// </summary>
        /// <param name="keyword">关键字 （地址，公司名称）</param>
        /// <returns></returns>
        public string GetRecordCount(string keyword)
        {
            return _BranchRepository.GetRecordCount(keyword);
        }

        /// <summary>
        /// 获取商汇店铺ID列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetEvmetorPayId()
        {
            return _BranchRepository.GetEvmetorPayId();
        }
    }
}
