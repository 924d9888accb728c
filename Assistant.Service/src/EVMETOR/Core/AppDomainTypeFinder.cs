using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EVMETOR.Core
{
    /// <summary>
    /// Finds types in the assemblies loaded into the current AppDomain.
    /// </summary>
    public class AppDomainTypeFinder
    {
        /// <summary>
        /// Classes that can be assigned to assignTypeFrom, in assembly load order; with
        /// onlyConcreteClasses, abstract classes are left out.
        /// </summary>
        public IEnumerable<Type> FindClassesOfType(Type assignTypeFrom, bool onlyConcreteClasses = true)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (Type t in types)
                {
                    if (t.IsClass && assignTypeFrom.IsAssignableFrom(t) && !(onlyConcreteClasses && t.IsAbstract))
                        yield return t;
                }
            }
        }
    }
}
