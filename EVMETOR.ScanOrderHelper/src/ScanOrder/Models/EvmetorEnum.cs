/*
 * Enumerations assigning fixed integer codes to branch kinds and one product kind.
 */
namespace Assistant.ScanOrder.Models
{
    public enum BranchType
    {
        HQ = 0,       
        JM=1,
        LSFD=2,
        DD=3,
    }
    public enum EvmetorProdType
    {
        isszmv9=0
    }
}
