/*
 * Holds the values sent for a project lookup: merchant, shop, operator and terminal identity plus
 * a time and a projectId. All are strings that start empty, so none is null unless set to null.
 */
namespace SolvaLin.Model
{
    public class QueryProject
    {
        public string merchantId 
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        private string _merchantId = string.Empty;
        
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        private string _shopId = string.Empty;

        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        private string _operId = string.Empty;

        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        private string _operName = string.Empty;

        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        private string _terminalNo = string.Empty;

        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _time = string.Empty;

        /// <summary>
        /// Left empty unless it is set. The class cannot tell an unset id from one that was
        /// deliberately set empty.
        /// </summary>
        public string projectId
        {
            get { return _projectId; }
            set { _projectId = value; }
        }
        private string _projectId = string.Empty;
    }
}
