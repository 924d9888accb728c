/*
 * Builds a string of count spaces; a zero or negative count gives an empty string.
 */
namespace UnionPay
{
    public class Util
    {
        public static string Space(int count)
        {
            string str = "";
            for (int i = 0; i < count; i++)
            {
                str += " ";
            }
            return str;
        }
    }

}
