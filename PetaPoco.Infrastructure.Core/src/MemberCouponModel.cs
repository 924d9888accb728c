/*
 * Exposes one lazily created MemberCouponModel that forwards each call to its
 * MemberCouponRepository. Coupons come in two paged views with matching counts: GetCouponLog with
 * GetRecordCount, and GetCouponLog_Expired with GetRecordCount_Expired; a pager should pair each
 * list with its own count, since mixing them would size the pages of one view from the total of
 * the other.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class MemberCouponModel
    {
        static volatile MemberCouponModel _instance = null;
        static readonly object LockHelper = new object();

        public static MemberCouponModel GetInstance
        {
            get
            {
                // Fast path: once built, the instance is returned without taking the lock.
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new MemberCouponModel();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// The field initializer runs once, when the single instance is constructed.
        /// </summary>
        private readonly MemberCouponRepository _MemberCouponRepository = new MemberCouponRepository();
        /// <summary>
        /// 获取会员优惠券记录
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <param name="startIndex">起始行</param>
        /// <param name="endIndex">结束行</param>
        /// <returns></returns>
        public List<MemberCoupon> GetCouponLog(string MemberNo, int startIndex, int endIndex)
        {
            return _MemberCouponRepository.GetCouponLog(MemberNo, startIndex, endIndex);
        }
        
        /// <summary>
        /// 获取会员优惠券总记录数
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <returns></returns>
        public string GetRecordCount(string MemberNo)
        {
            return _MemberCouponRepository.GetRecordCount(MemberNo);
        }

        /// <summary>
        /// 获取会员优惠券记录 已过期
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <param name="startIndex">起始行</param>
        /// <param name="endIndex">结束行</param>
        /// <returns></returns>
        public List<MemberCoupon> GetCouponLog_Expired(string MemberNo, int startIndex, int endIndex)
        {
            return _MemberCouponRepository.GetCouponLog_Expired(MemberNo, startIndex, endIndex);
        }

        /// <summary>
        /// Total count for the expired view, returned as a string like the other counts; pairs with
        /// GetCouponLog_Expired.
        /// </summary>
        public string GetRecordCount_Expired(string MemberNo)
        {
            return _MemberCouponRepository.GetRecordCount_Expired(MemberNo);
        }
    }
}
