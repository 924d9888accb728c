/*
 * Carries the parameters for querying a project list: merchant id, shop id, keyt and a project
 * name pattern, each a string that starts empty.
 */
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    /// <summary>
    /// 查询项目列表 参数列表
    /// </summary>
    public class QueryProjectInfo
    {
        /// <summary>
        /// 商户ID
        /// </summary>
        public string merchantId
        {
            get
            {
                return this._merchantId;
            }
            set
            {
                this._merchantId = value;
            }
        }
        /// <summary>
        /// An unset id reads as "" rather than null, because of this initializer.
        /// </summary>
        private string _merchantId = string.Empty;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string shopId
        {
            get
            {
                return this._shopId;
            }
            set
            {
                this._shopId = value;
            }
        }
        private string _shopId = string.Empty;
        /// <summary>
        /// keyt
        /// </summary>
        public string keyt
        {
            get
            {
                return this._keyt;
            }
            set
            {
                this._keyt = value;
            }
        }
        private string _keyt = string.Empty;
        /// <summary>
        /// 项目名称，带%号查询
        /// </summary>
        public string projectName
        {
            // The pattern is stored exactly as given and this class adds no % signs, so a caller
            // wanting a contains match passes something like "%abc%".
            get
            {
                return this._projectName;
            }
            set
            {
                this._projectName = value;
            }
        }
        private string _projectName = string.Empty;
    }
}
