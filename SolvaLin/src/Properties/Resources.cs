// The one resource string the designers read (the tick column's header); its .resx is absent, so it is blank.
namespace SolvaLin.Properties
{
    internal static class Resources
    {
        internal static string QueryKzSalesOrder1 => string.Empty;
    }
}
