using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    /// <summary>
    /// Single shared access object for member lookup, binding, registration and balances.
    /// </summary>
    public class MemberModel
    {
        static volatile MemberModel _instance = null;
        static readonly object LockHelper = new object();

        public static MemberModel GetInstance
        {
            get
            {
                // Double-checked lazy creation; the volatile field ensures other threads see the
                // finished instance.
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new MemberModel();
                        }
                    }
                }
                return _instance;
            }
        }

        private readonly MemberRepository _MemberRepository = new MemberRepository();

        /// <summary>
        /// 返回指定unionId 的会员信息(FSYSOPENID)
        /// </summary>
        /// <param name="openId"></param>
        /// <returns></returns>
        public Member GetActivityByName(string openId)
        {
            // Despite the method name, this looks the member up by the unionId passed in as
            // openId.
            return _MemberRepository.GetMemberByUnionId(openId);
        }

        /// <summary>
        /// 返回指定会员未使的灵活抵用券数
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <returns></returns>
        public int GetMember_ticketCount(string MemberNo)
        {
            // Count of unused flexible vouchers for the member, returned as an int.
            return _MemberRepository.GetMember_ticketCount(MemberNo);
        }

        /// <summary>
        /// 返回指定会员的优惠券数 积分 储值生息 储值 余额
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public System.Data.DataTable GetMemberCuramount(string MemberNo)
        {
            // Coupons, points, stored-value interest, stored value and balance come back together
            // as columns of a DataTable rather than a typed object.
            return _MemberRepository.GetMemberCuramount(MemberNo);
        }

        /// <summary>
        /// 绑定会员账号
        /// </summary>
        /// <param name="member"></param>
        public void SaveOrUpdate(Member member)
        {
            _MemberRepository.SaveOrUpdate(member);
        }

        /// <summary>
        /// 检测手机号是否已注册
        /// </summary>
        /// <param name="Phone">手机号</param>
        /// <returns></returns>
        public bool ExistsMemberPhone(string Phone)
        {
            // Check before registering so the same phone is not registered twice.
            return _MemberRepository.ExistsMemberPhone(Phone);
        }

        /// <summary>
        /// 绑定会员手机 返回绑定的会员信息
        /// </summary>
        /// <param name="openId"></param>
        /// <param name="Phone"></param>
        /// <returns></returns>
        public Member BindMemberTel(string openId, string Phone)
        {
            // Binds the phone to the member matching openId and returns that member.
            return _MemberRepository.BindMemberTel(openId, Phone);
        }
        /// <summary>
        /// 检索会员是否存在
        /// </summary>
        /// <param name="MemberNo">会员账户</param>
        /// <returns></returns>
        public bool ExistsMember(string MemberNo)
        {
            return _MemberRepository.ExistsMember(MemberNo);
        }

        /// <summary>
        /// 获取会员可用积分
        /// </summary>
        /// <param name="MemberNo">会员账户</param>
        /// <returns></returns>
        public string GetMemberPoint(string MemberNo)
        {
            // Available points come back as a string; parse before comparing or adding.
            return _MemberRepository.GetMemberPoint(MemberNo);
        }

        /// <summary>
        /// 会员注册
        /// </summary>
        /// <param name="Phone">手机号</param>
        /// <param name="openId">openId</param>
        /// <param name="resultErrorMsg">错误提示</param>
        /// <returns></returns>
        public bool Reister(string Phone, string openId, out string resultErrorMsg)
        {
            // On false, resultErrorMsg holds the message to show the user.
            return _MemberRepository.Reister(Phone, openId, out resultErrorMsg);
        }

    }
}
