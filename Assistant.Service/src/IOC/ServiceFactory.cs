/*
 * Scans for classes assignable to T, skips dynamic assemblies, and creates the first match through
 * its parameterless constructor. If nothing matches it returns null, and each call runs a new
 * scan.
 */
using System;
using System.Linq;
using EVMETOR.Core;

namespace Assistant.Service.IOC
{
    public class ServiceFactory
    {
        public static T CreateService<T>() where T : class
        {
            AppDomainTypeFinder Finder = new AppDomainTypeFinder();
            var Type = Finder.FindClassesOfType(typeof(T), true).Where(t => !t.Assembly.IsDynamic).FirstOrDefault();

            if (Type != null)
            {
                return Activator.CreateInstance(Type) as T;
            }
            else
            {
                return null;
            }
        }
    }
}
