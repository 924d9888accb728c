/*
 * Provides one shared MemberDepositModel, built lazily under double-checked locking, that forwards
 * recharge history, balance and record-count requests to its MemberDepositRepository without
 * changing any argument or result. GetRechargeLog takes a row range, and GetRecordCount supplies
 * the total for the same member so a caller can compute how many pages exist.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class MemberDepositModel
    {
        static volatile MemberDepositModel _instance = null;
        static readonly object LockHelper = new object();

        public static MemberDepositModel GetInstance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new MemberDepositModel();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Every method uses this one repository instance, created with the singleton.
        /// </summary>
        private readonly MemberDepositRepository _MemberDepositRepository = new MemberDepositRepository();
        /// <summary>
        /// 获取会员充值记录
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        public List<MemberDeposit> GetRechargeLog(string MemberNo, int startIndex, int endIndex)
        {
            return _MemberDepositRepository.GetRechargeLog(MemberNo, startIndex, endIndex);
        }

        /// <summary>
        /// 获取会员余额(cy_cr_customer 表）
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public string GetMemberAmount(string MemberNo)
        {
            return _MemberDepositRepository.GetMemberAmount(MemberNo);
        }

        /// <summary>
        /// 获取会员余额总记录数
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public string GetRecordCount(string MemberNo)
        {
            return _MemberDepositRepository.GetRecordCount(MemberNo);
        }
    }
}
