namespace Assistant.Service.DataHelper
{
    /// <summary>
    /// The kernel's DbUtility under the name this library's files use beside their Trans.
    /// </summary>
    public class DbUtility : Assistant.Kernel.Data.DbUtility
    {
        public DbUtility(string connectionString) : base(connectionString) { }
    }
}
