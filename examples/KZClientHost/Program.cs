/*
 * Example host of the KZClient plug-in: calls Bootup.Init, then Bootup.Start, on an STA thread.
 */
using System;
using JalviNo.Dinner.KZClient;

namespace KZClientHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Bootup.Init(false);
            Bootup.Start(true);
        }
    }
}
