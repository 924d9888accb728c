using System;
using System.Collections.Generic;
using System.Linq;
using Castle.Windsor;
using Castle.MicroKernel.Registration;
using Castle.Core.Configuration;

using Castle.Windsor.Configuration.Interpreters;
using System.Collections;
using Castle.MicroKernel;

namespace Assistant.Service.IOC
{
    /// <summary>
    /// Windsor实现的ioc对象容器类
    /// </summary>
    public class WindsorObjectContainer : IObjectContainer
    {
        private IWindsorContainer _container;

        #region 构造函数

        public WindsorObjectContainer()
        {
            _container = new WindsorContainer();
        }

        #endregion

        #region 注册对象

        /// <summary>
        /// 注册单一实例的对象
        /// </summary>
        /// <typeparam name="T">要注册的对象类型</typeparam>
        /// <param name="key">对象的KEY</param>
        /// <param name="obj">对象</param>      
        public void RegistSingleton<T>(string key, T obj)
        {
            // The same obj instance is returned every time this key is resolved. The container
            // does not construct it.
            _container.Register(Component.For(typeof(T)).Instance(obj).LifeStyle.Singleton.Named(key));
        }

        /// <summary>
        /// 注册非单一实例对像 的类型
        /// </summary>
        /// <typeparam name="T">要注册的对象类型</typeparam>
        /// <param name="key">对象的KEY</param>
        public void Regist<T>(string key)
        {
            // With no ImplementedBy, T itself is the implementation, so T must be a concrete class
            // for Resolve to succeed. A new instance is created on each resolve.
            _container.Register(Component.For(typeof(T)).LifestyleTransient().Named(key));
        }

        /// <summary>
        /// 注册类型
        /// </summary>
        /// <typeparam name="T">要注册的类型</typeparam>
        public void Regist<T>() where T : class
        {
            _container.Register(Component.For<T>());
        }

        public void RegistWCF<I, T>(IDictionary<string, Type> dependencies = null, params Type[] interceptors)
            where I : class
            where T : class, I
        {
            // The generic overload never passes constructor args; only dependencies and
            // interceptors reach the full overload.
            RegistWCF(typeof(I), typeof(T), null, dependencies, interceptors);
        }

        public void RegistWCF(Type serviceType, Type implentationType, IDictionary<string, object> args = null, IDictionary<string, Type> dependencies = null, Type[] interceptors = null)
        {
            ComponentRegistration<object> component;

            component = Component.For(serviceType).ImplementedBy(implentationType);
            if (args != null && args.Keys.Count > 0)
            {
                // The lambda runs on every resolve and reads args at that moment, so later changes
                // to the caller's dictionary affect later resolves.
                component.DynamicParameters((kernel, parameters) =>
                {
                    foreach (var key in args.Keys)
                    {
                        parameters.Add(key, args[key]);
                    }
                });
            }

            if (dependencies != null)
            {
                // Each key names a dependency of the implementation, and its value is the
                // component type to inject for it, overriding Windsor's default choice.
                var overrides = dependencies.Select(d => Dependency.OnComponent(d.Key, d.Value)).ToArray();
                component.DependsOn(overrides);
            }

            if (interceptors != null && interceptors.Length > 0)
            {
                component = component.Interceptors(interceptors);
            }

            // Naming by service FullName means each interface can be registered through this
            // method only once. Castle's WCF facility is not to be had: a new instance per resolve.
            component = component.Named(serviceType.FullName)
                .LifeStyle.Transient;

            _container.Register(new[] { component });
        }

        #endregion

        #region 移除对象

        /// <summary>
        /// 根据key移除对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="key"></param>
        public void Remove<T>(string key)
        {
            // Release does not unregister anything. It resolves an instance by key and releases
            // just that instance, and it throws if the key is not registered.
            _container.Release(Get<T>(key));
        }

        /// <summary>
        /// 根据T移除对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        public void Remove<T>()
        {
            _container.Release(Get<T>());
        }

        #endregion

        #region 获取对象

        /// <summary>
        /// 根据T获取对象
        /// </summary>
        /// <param name="type">对像类型</param>
        /// <returns></returns>
        public object Get(Type type)
        {
            return _container.Resolve(type);
        }

        /// <summary>
        /// 根据T获取对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <returns></returns>
        public T Get<T>()
        {
            return _container.Resolve<T>();
        }

        /// <summary>
        /// 根据key获取对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public T Get<T>(string key)
        {
            return _container.Resolve<T>(key);
        }

        /// <summary>
        /// 获取T提供的所有的实现对象
        /// </summary>
        /// <typeparam name="T">对象类类型</typeparam>
        /// <returns></returns>
        public T[] GetAll<T>()
        {
            return _container.ResolveAll<T>();
        }

        /// <summary>
        /// 获取真实IOC容器
        /// </summary>
        public Object Container
        {
            get
            {
                // Exposed as object, so callers must cast to IWindsorContainer to use it.
                return _container;
            }
        }

        #endregion
    }
}
