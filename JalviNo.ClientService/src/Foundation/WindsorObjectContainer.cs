/*
 * Holds one process-wide Castle Windsor container, created in the static constructor, through
 * which services are registered and later resolved.
 */
using System;
using Castle.Windsor;
using Castle.MicroKernel.Registration;
namespace JalviNo.ClientService.Foundation
{
    internal class WindsorObjectContainer
    {
        static IWindsorContainer _container;
        static WindsorObjectContainer()
        {
            _container = new WindsorContainer();
        }
        internal static void RegistSingleton<I, T>(string key) where I : class where T : I
        {
            var componentRegistration = Component.For(typeof(I)).ImplementedBy(typeof(T)).Named(key).LifestyleSingleton();
            _container.Register(componentRegistration);
        }
        public static T Get<T>()
        {
            return _container.Resolve<T>();
        }
        public static object Get(Type t)
        {
            return _container.Resolve(t);
        }
    }
}
