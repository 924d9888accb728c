/*
 * Carries one project-confirm request: totals, a list of QueryItemListRetInfo entries, and the
 * merchant, shop, operator, terminal, time, key and operation-flag fields. Totals are strings
 * rather than numbers, and every string starts empty while the item list starts as an empty list.
 * Nothing here recomputes the totals from the list, so whoever fills the object keeps accountMoney
 * and accountNum consistent with itemInfos.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
   public class ProjectConfirm
    {

      #region 属性
        /// <summary>
        /// A string holding an amount in fen, so 12.34 must be written as "1234". Nothing parses or
        /// checks it here.
        /// </summary>
        private string _accountMoney = string.Empty;
        /// <summary>
        /// 消费总金额（单位分）
        /// </summary>
        public string accountMoney
        {
            get { return _accountMoney; }
            set { _accountMoney = value; }
        }


        /// <summary>
        /// Also a string, left for the caller to match against the number of entries in itemInfos.
        /// </summary>
        private string _accountNum = string.Empty;
        /// <summary>
        /// 消费总数量
        /// </summary>
        public string accountNum
        {
            get { return _accountNum; }
            set { _accountNum = value; }
        }
      
        /// <summary>
        /// Starts empty, so items can be added at once. An empty list sent with non-zero totals is
        /// not rejected here.
        /// </summary>
        private List<QueryItemListRetInfo> _itemInfos = new List<QueryItemListRetInfo>();
        /// <summary>
        /// 商品列表
        /// </summary>
        public List<QueryItemListRetInfo> itemInfos
        {
            get { return _itemInfos; }
            set { _itemInfos = value; }
        }
        
        private string _merchantId=string.Empty;
        public  string merchantId{
            get{return _merchantId;}
            set{_merchantId=value;}
        }
        
        private string _shopId=string.Empty;
        public string shopId{
             get{return _shopId;}
            set{_shopId=value;}
        }

        private string _operId=string.Empty;
        public string operId{
             get{return _operId;}
            set{_operId=value;}
        }

        private string _terminalNo = string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            get
            {
                return _terminalNo;
            }
            set
            {
                _terminalNo = value;
            }
        }


        /// <summary>
        /// Free text with no format enforced in this class.
        /// </summary>
        private string _time = string.Empty;
        /// <summary>
        /// 时间
        /// </summary>
        public string time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        private string _keyt=string.Empty;
        public string keyt
        {
            get
            {
                return _keyt;
            }
            set
            {
                _keyt = value;
            }
        }



        /// <summary>
        /// Empty by default; this class gives no meaning to any particular value.
        /// </summary>
        private string _operFlg = string.Empty;
        /// <summary>
        /// 操作
        /// </summary>
        public string operFlg
        {
            get
            {
                return _operFlg;
            }
            set
            {
                _operFlg = value;
            }
        }

        #endregion
    }
}
