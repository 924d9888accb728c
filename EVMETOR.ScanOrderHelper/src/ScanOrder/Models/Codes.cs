/*
 * Result code constants, with SUCCESS equal to 1 and FAILED to 0.
 */
namespace Assistant.ScanOrder.Models
{
    public class Codes
    {
        public static readonly int SUCCESS = 1;
        public static readonly int FAILED = 0;
    }
}
