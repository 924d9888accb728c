namespace PetaPoco.Framework.ViewModel
{
    /// <summary>
    /// One filter of a grid query: type is string, stringlist, boolean, numeric, date or list;
    /// comparison (lt, gt, eq) applies to numeric and date filters.
    /// </summary>
    public class DataFilter
    {
        public string type { get; set; }
        public string field { get; set; }
        public string value { get; set; }
        public string comparison { get; set; }
    }

    /// <summary>
    /// One sort of a grid query: the field and ASC or DESC.
    /// </summary>
    public class DataSort
    {
        public string property { get; set; }
        public string direction { get; set; }
    }
}
