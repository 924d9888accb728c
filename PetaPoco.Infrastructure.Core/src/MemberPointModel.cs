/*
 * Offers member point history through one lazily created MemberPointModel that delegates to
 * MemberPointRepository. GetPointList returns the rows of one page selected by startIndex and
 * endIndex, and GetRecordCount returns the member's total as a string, so the count can be used to
 * decide which row ranges to request.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class MemberPointModel
    {
        static volatile MemberPointModel _instance = null;
        static readonly object LockHelper = new object();

        public static MemberPointModel GetInstance
        {
            get
            {
                // Double-checked: threads that see null queue on LockHelper, and only the first to
                // enter builds the instance.
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new MemberPointModel();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Shared by all callers through the singleton.
        /// </summary>
        private readonly MemberPointRepository _MemberPointRepository = new MemberPointRepository();

        /// <summary>
        /// 会员积分明细
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <param name="startIndex">起始行</param>
        /// <param name="endIndex">结束行</param>
        /// <returns></returns>
        public List<MemberPoint> GetPointList(string MemberNo, int startIndex, int endIndex)
        {
            return _MemberPointRepository.GetPointList(MemberNo, startIndex, endIndex);
        }

        /// <summary>
        /// 会员积分明总记录数
        /// </summary>
        /// <param name="MemberNo">会员编号</param>
        /// <returns></returns>
        public string GetRecordCount(string MemberNo)
        {
            return _MemberPointRepository.GetRecordCount(MemberNo);
        }


    }
}
