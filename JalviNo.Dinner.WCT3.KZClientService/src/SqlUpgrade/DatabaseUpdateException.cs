using System;

namespace JalviNo.Dinner.WCT3.KZClientService.SqlUpgrade
{
    /// <summary>A fault in the upgrade's own version table, thrown by SqlUpgradeFactory.</summary>
    public class DatabaseUpdateException : Exception
    {
        public DatabaseUpdateException(string message) : base(message) { }
    }
}
