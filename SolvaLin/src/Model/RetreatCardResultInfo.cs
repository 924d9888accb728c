/*
 * Holds a retreatCardCount and retreatCardMoney pair as strings, both starting empty rather than
 * null, so an unset result reads as empty text.
 */
namespace SolvaLin.Model
{
    public class RetreatCardResultInfo
    {
        public string retreatCardCount
        {
            get { return _retreatCardCount; }
            set { _retreatCardCount = value; }
        }
        public string retreatCardMoney
        {
            get { return _retreatCardMoney; }
            set { _retreatCardMoney = value; }
        }

        private string _retreatCardCount = string.Empty;

        private string _retreatCardMoney = string.Empty;

    }
}
