/*
 * Holds a single lazily created IoC container for the whole process. GetCurrentObjectContainer
 * checks for null once without the lock, so later calls skip locking, and checks again inside the
 * lock, so two threads that both saw null do not each build a container. CreateObjectContainer
 * builds a WindsorObjectContainer by reflection.
 */
using System;

namespace Assistant.Service.IOC
{
    /// <summary>
    /// 对象容器管理类
    /// </summary>
    public static class ObjectContainerManager
    {
        private static IObjectContainer _instanceObjectContainer = null;

        /// <summary>
        /// 创建对象容器的线程锁
        /// </summary>
        private static object _lockObject = new object();

        /// <summary>
        /// 获取当前的IOC容器
        /// </summary>
        /// <returns></returns>
        public static IObjectContainer GetCurrentObjectContainer()
        {
            if (_instanceObjectContainer == null)
            {
                lock (_lockObject)
                {
                    if (_instanceObjectContainer == null)
                    {
                        _instanceObjectContainer = CreateObjectContainer();
                    }
                }
            }
            return _instanceObjectContainer;
        }
        /// <summary>
        /// 创建指定的ioc对象容器
        /// </summary>
        private static IObjectContainer CreateObjectContainer()
        {
            try
            {
                Type type = typeof(WindsorObjectContainer);

                IObjectContainer objectContainer = Activator.CreateInstance(type) as IObjectContainer;
                if (objectContainer == null)
                {
                    throw new Exception("无法实例化IOC对象容器:" + type.Name);
                }
                return objectContainer;
            }
            catch (Exception ex)
            {
                // Activator wraps a failing constructor's exception, so the inner exception is the
                // real cause. The exception thrown above for a null cast has no inner exception,
                // so it is caught here and replaced by the generic message below.
                if (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }

                throw new Exception("IOC容器实例化错误，请检查配置文件是否正确");
            }
        }

    }
}
