/*
 * Contract for one versioned database upgrade step: a version string plus an Update action.
 */
using System;

namespace JalviNo.Dinner.WCT3.KZClientService.SqlUpgrade
{
    public interface IDatabaseUpgrade
    {
        string Version { get; }
        void Update();
    }
}
