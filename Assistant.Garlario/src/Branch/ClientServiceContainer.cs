/*
 * Builds one shared container, and the socket link uses it to answer calls from the cloud. On
 * first construction it scans the running assembly for every type that implements
 * ISocketServiceBase. Each such type is registered in Windsor under the FullName of every other
 * interface it implements. GetServiceResult resolves a service by that name, looks up the method
 * by name, turns each JToken into the matching parameter type and invokes the method. Failures
 * come back as strings prefixed "[MSG:]" for ClientBusinessException and "[ERR:]" for anything
 * else. The result is null whenever Foundation.SocketStatus is false.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Newtonsoft.Json.Linq;
using JALVINO.BCP;
using JALVINO.Client;
using JALVINO.Client.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assistant.Kernel;
using JalviNo.Kernel;
using GlobalEnvironment = Assistant.Kernel.GlobalEnvironment;


namespace Assistant.Garlario.Branch
{

    /// <summary>
    /// IOC容器服务类
    /// </summary>
    public class ClientServiceContainer : IClientServiceContainer
    {

        #region 字段

        /// <summary>
        /// Holds the registrations made in the constructor; GetService resolves from it by
        /// component name.
        /// </summary>
        private WindsorContainer windsor;

        /// <summary>
        /// 交互层类库程序集名称
        /// </summary>
        private string middlewareAssembly;

        /// <summary>
        /// 单实例
        /// </summary>
        private static ClientServiceContainer container;

        #endregion

        #region 构造函数

        private ClientServiceContainer()
        {
            middlewareAssembly = "JalviNo.ProxyMiddleWare";
            windsor = new WindsorContainer();
            // Only types of the assembly running this code are scanned; types in other loaded
            // assemblies are never registered.
            var types = Assembly.GetExecutingAssembly().GetTypes();
            foreach (var type in types)
            {
                var interfaceTypes = type.GetInterfaces();
                if (interfaceTypes.Contains(typeof(ISocketServiceBase)))
                {
                    foreach (var interfaceType in interfaceTypes)
                    {
                        // ISocketServiceBase itself is skipped, so a class implementing
                        // ISocketServiceBase, IA and IB is resolvable as both IA's and IB's
                        // FullName.
                        if (interfaceType != typeof(ISocketServiceBase))
                        {
                            // Transient lifestyle: each resolve builds a new instance, so a
                            // service keeps no state between calls.
                            windsor.Register(Component.For(interfaceType).ImplementedBy(type).Named(interfaceType.FullName).LifestyleTransient());
                        }
                    }
                }
            }
        }

        #endregion

        #region 接口实现

        /// <summary>
        /// 获取dll中的对象
        /// </summary>
        /// <param name="interfaceName">获取类型</param>
        /// <returns>对象</returns>
        public object GetService(string interfaceName)
        {
            if (string.IsNullOrEmpty(interfaceName)) { throw new ClientServcieException("传入的接口为空!"); }
            // The component name is the interface's FullName, so callers must pass the
            // namespace-qualified name, not the short one.
            object service = windsor.Resolve<object>(interfaceName, new Castle.MicroKernel.Arguments());
            if (service == null) { throw new ClientServcieException(string.Format(@"‘{0}’接口未能在IOC容器中找到对应实现!", interfaceName)); }
            return service;
        }

        /// <summary>
        /// 获取业务结果
        /// </summary>
        /// <param name="interfaceName">接口名称</param>
        /// <param name="methodName">方法名称</param>
        /// <param name="pars">参数列表</param>
        /// <returns>执行方法后的返回值</returns>
        public object GetServiceResult(string interfaceName, string methodName, params JToken[] pars)
        {
            // Until Foundation.Start marks the socket usable, and after Stop, every call returns
            // null without resolving anything.
            if (Foundation.SocketStatus == false)
            {
                return null;
            }
            if(GlobalEnvironment.Current.Debug)
            {
                LoggerXCX.Info("interfaceName: " + interfaceName + " methodName: " + methodName);
            }
            object service = null;
            try
            {
                service = GetService(interfaceName);
            }
            catch (Exception ex)
            {
                // Resolution failures come back as an "[ERR:]" string in place of the service's
                // return value, not as an exception.
                return string.Format("[ERR:]{0}", ex.Message);
            }
            if (service != null)
            {
                // GetMethod by name finds only public methods of the concrete type.
                MethodInfo method = service.GetType().GetMethod(methodName);
                if (method == null) { return string.Format("[ERR:]未能在接口{0}总找到对应的方法{1}", interfaceName, methodName); }
                object result = null;
                try
                {
                    List<object> objs = new List<object>();
                    ParameterInfo[] methodParams = method.GetParameters();
                    // Parameters are matched by position; for a parameterless method the passed
                    // tokens are ignored, whatever their count.
                    if (methodParams != null && methodParams.Length > 0)
                    {
                        // For example, a two-parameter method called with three tokens returns the
                        // mismatch message and is never invoked.
                        if (methodParams.Length != pars.Length) { return "[ERR:]参数数量不匹配"; }
                        for (int i = 0; i < methodParams.Length; i++)
                        {
                            // Each token is deserialized into the declared type of its parameter,
                            // so the JSON shape must fit that type.
                            objs.Add(pars[i].ToObject(methodParams[i].ParameterType));//反序列化为对应的参数类型
                        }
                    }
                    try
                    {
                        result = method.Invoke(service, objs.ToArray());
                    }
                    catch (TargetInvocationException tEx) when (tEx.InnerException is ClientBusinessException)
                    {
                        // Invoke wraps what the service throws; a business refusal answers as [MSG:] below.
                        throw tEx.InnerException;
                    }
                    if (GlobalEnvironment.Current.Debug)
                    {
                        LoggerXCX.Info(Utility.JsonSerialize(result));
                    }
                    return result;
                }
                catch (ClientBusinessException bEx)
                {
                    // Business refusals become "[MSG:]" strings, which keeps them apart from
                    // "[ERR:]" failures.
                    return string.Format("[MSG:]{0}", bEx.Message);
                }
                catch (Exception ex)
                {
                    // Other exceptions thrown by the service arrive still wrapped in
                    // TargetInvocationException, so the text here is the wrapper's generic
                    // message.
                    return string.Format("[ERR:]{0}", ex.Message);
                }
            }
            return "[ERR:]获取客户端服务器失败";
        }

        /// <summary>
        /// 服务器是否在线
        /// </summary>
        /// <returns>是否在线</returns>
        public bool CheckServerOnline()
        {
            return true;
        }

        #endregion

        #region 静态成员

        /// <summary>
        /// 程序中需要交互数据使用此类
        /// </summary>
        public static ClientServiceContainer Instance
        {
            get
            {
                // The first read pays for the assembly scan; later reads return the same instance.
                if (container == null)
                {
                    container = new ClientServiceContainer();
                }
                return container;
            }
        }

        #endregion
    }
}
