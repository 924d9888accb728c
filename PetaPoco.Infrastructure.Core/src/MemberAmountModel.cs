/*
 * Wraps MemberAmountRepository in one lazily created, lock-guarded MemberAmountModel whose three
 * methods pass the member number straight through. GetAmountLog returns the records in the row
 * range given by startIndex and endIndex, while GetRecordCount, for the same member, gives the
 * total a caller needs to work out the page count; both the count and the balance come back as
 * strings.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class MemberAmountModel
    {
        /// <summary>
        /// Marked volatile so a thread reading it outside the lock never sees a half-built
        /// instance.
        /// </summary>
        static volatile MemberAmountModel _instance = null;
        static readonly object LockHelper = new object();

        public static MemberAmountModel GetInstance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new MemberAmountModel();
                        }
                    }
                }
                return _instance;
            }
        }

        private readonly MemberAmountRepository _MemberAmountRepository = new MemberAmountRepository();
        /// <summary>
        /// 获取会员预付款记录
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <param name="startIndex">起始行</param>
        /// <param name="endIndex">结束行</param>
        /// <returns></returns>
        public List<MemberAmount> GetAmountLog(string MemberNo, int startIndex, int endIndex)
        {
            return _MemberAmountRepository.GetAmountLog(MemberNo, startIndex, endIndex);
        }
        
        /// <summary>
        /// 获取会员预付款
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <returns></returns>
        public string GetMemberAmount(string MemberNo)
        {
            // The amount is returned as a string, so callers parse it before doing arithmetic.
            return _MemberAmountRepository.GetMemberAmount(MemberNo);
        }
        
        /// <summary>
        /// 获取会员预付款记录总数
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <returns></returns>
        public string GetRecordCount(string MemberNo)
        {
            return _MemberAmountRepository.GetRecordCount(MemberNo);
        }
    }
}
