/*
 * Declares an object container contract. Types are registered by generic type or string key, and
 * resolved, listed or removed the same way. WCF registration can also take dependency maps and
 * interceptor types.
 */
using System;
using System.Collections.Generic;
namespace Assistant.Service.IOC
{
    public interface IObjectContainer
    {
        /// <summary>
        /// The underlying container is typed as object, so anything beyond this interface needs a
        /// cast.
        /// </summary>
        object Container { get; }
        T Get<T>();
        T Get<T>(string key);
        object Get(Type type);
        void Regist<T>(string key);
        void Regist<T>() where T : class;
        void RegistWCF<I, T>(IDictionary<string, Type> dependencies = null, params Type[] interceptors) where I : class where T : class, I;
        void RegistWCF(Type serviceType, Type implentationType, IDictionary<string, object> args = null, IDictionary<string, Type> dependencies = null, Type[] interceptors = null);
        void Remove<T>(string key);
        void Remove<T>();

        T[] GetAll<T>();
    }
}
