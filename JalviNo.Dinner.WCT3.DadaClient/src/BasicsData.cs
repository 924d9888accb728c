/*
 * Holds process-wide static data, the city list and the branch info, shared by all code in this
 * assembly.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using JalviNo.Dinner.WCT3.DadaClient.model;

namespace JalviNo.Dinner.WCT3.DadaClient
{
    public static class BasicsData
    {
        /// <summary>
        /// 城市Code
        /// </summary>
        public static List<City> Citys = new List<City>();

        public static DadaBranchInfo BranchInfo = new DadaBranchInfo();
    }
}
