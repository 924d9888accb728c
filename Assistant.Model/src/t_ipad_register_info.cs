/*
 * Registered-device record holding a Y/N permission string, a device type, the authorizing
 * operator and the last sync time. hasRightBool is a second view over the same _hasRight field, so
 * reads and writes through either property stay in step. Equality and hashing depend only on
 * iPadUid, so two records for the same device match in lookups even when their other fields
 * differ.
 */
using System;

namespace Assistant.Model
{
    [Serializable]
    public class t_ipad_register_info : ICloneable
    {
        private string _iPadUid;
        private string _iPadName;
        private string _devType;
        private string _operId;
        private DateTime? _lastDate;
        private string _hasRight;
        private string _devMemo;
        public t_ipad_register_info()
        {

        }
        /// <summary>
        /// Leaves HasRight and devMemo null, so hasRightBool reads false until a permission is set.
        /// </summary>
        public t_ipad_register_info(string iPadUid, string iPadName, string devType, string operId, DateTime? lastDate)
        {
            this.iPadUid = iPadUid;
            this.iPadName = iPadName;
            this.devType = devType;
            this.operId = operId;
            this.lastDate = lastDate;

        }
        /// <summary>
        /// Y表示有权限；N或null没权限
        /// </summary>
        public string HasRight
        {
            get { return _hasRight; }
            set { _hasRight = value; }
        }
        /// <summary>
        /// 为true时表示有权限
        /// </summary>
        public bool hasRightBool
        {
            // The match is case-sensitive: only exactly "Y" yields true, while "y", "N", null or
            // any other text yields false.
            get { return "Y".Equals(_hasRight); }
            // Writing through the bool always stores "Y" or "N" and never null, so after such a
            // write HasRight reads one of those two.
            set { _hasRight = value ? "Y" : "N"; }
        }
        /// <summary>
        /// 给IPAD生成唯一编号
        /// </summary>
        public string iPadUid
        {
            set { _iPadUid = value; }
            get { return _iPadUid; }
        }
        /// <summary>
        /// IPAD名称
        /// </summary>
        public string iPadName
        {
            set { _iPadName = value; }
            get { return _iPadName; }
        }
        /// <summary>
        ///Web代表web端
        ///Cash表示前台端
        ///Handle表示手持点菜端
        /// </summary>
        public string devType
        {
            set { _devType = value; }
            get { return _devType; }
        }
        /// <summary>
        /// 授权人员
        /// </summary>
        public string operId
        {
            set { _operId = value; }
            get { return _operId; }
        }
        /// <summary>
        /// 最后同步时间
        /// </summary>
        public DateTime? lastDate
        {
            set { _lastDate = value; }
            get { return _lastDate; }
        }
        /// <summary>
        /// WEB端可以进行备注
        /// </summary>
        public string devMemo
        {
            set { _devMemo = value; }
            get { return _devMemo; }
        }

        /// <summary>
        /// 克隆该实例
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy; every field is a string or a nullable DateTime, so the copy shares no
            // mutable state with the original.
            return base.MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            t_ipad_register_info temp = obj as t_ipad_register_info;
            // The as-cast also accepts derived types, and the uids are compared with string value
            // equality; a null or non-matching argument gives false.
            if (temp != null && temp.iPadUid == iPadUid)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return iPadUid.GetHashCode();
        }
    }
}
