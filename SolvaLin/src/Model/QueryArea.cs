/*
 * Bundles location codes, merchant and shop ids, operator details, terminal number, keyt and time
 * into one object of get/set properties. Each property stores its own private field with no
 * validation.
 */
namespace SolvaLin.Model
{
    public class QueryArea
    {
        /// <summary>
        /// Every field defaults to an empty string, so unset members read as "" rather than null
        /// until a setter assigns something else.
        /// </summary>
        private string _provinceNum=string.Empty;
        private string _cityId = string.Empty;
        /// <summary>
        /// provinceNum, cityId and areaId are independent strings, and nothing here checks that the
        /// city lies in the province or the area in the city.
        /// </summary>
        private string _areaId = string.Empty;
        private string _merchantId = string.Empty;
	    private string _shopId=string.Empty;
        private string _keyt = string.Empty;
        private string _operId=string.Empty;
        private string _operName = string.Empty;
        private string _terminalNo=string.Empty;
        /// <summary>
        /// time is kept as a string, so its format is left to whoever sets and reads it.
        /// </summary>
        private string _time = string.Empty;
        /// <summary>
        /// 省code
        /// </summary>
        public string provinceNum
        {
            get { return _provinceNum; }
            set { _provinceNum = value; }
        }

        /// <summary>
        /// 城市code
        /// </summary>
        public string cityId
        {
            get { return _cityId; }
            set { _cityId = value; }
        }


        /// <summary>
        /// 区域code
        /// </summary>
        public string areaId
        {
            get { return _areaId; }
            set { _areaId = value; }
        }
        /// <summary>
        /// 商户id
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        /// <summary>
        /// 验证码
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        /// <summary>
        /// 操作员id
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
		/// <summary>
		/// 操作员名称
		/// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
		/// <summary>
		/// 终端号
		/// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
		/// <summary>
		/// 时间
		/// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
    }
}
