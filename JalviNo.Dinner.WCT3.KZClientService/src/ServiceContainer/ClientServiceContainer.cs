/*
 * Singleton that scans an assembly for types implementing ISocketServiceBase and registers each of
 * their other interfaces in a Windsor container with transient lifestyle. Callers resolve services
 * by interface name, which is looked up in the middleware assembly, or by generic type.
 * GetServiceResult then invokes a method by name, converting JToken arguments to the parameter
 * types. It reports failures as strings starting "[ERR:]", or "[MSG:]" for
 * ClientBusinessException, instead of throwing. The interface name for KZOrderKZClientService
 * bypasses the container and returns that class's shared instance.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Newtonsoft.Json.Linq;
using JALVINO.BCP;
using JALVINO.Client;
using JALVINO.Client.Exceptions;
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.WCT3.KZClientService.Services;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace JalviNo.Dinner.WCT3.KZClientService.ServiceContainer
{
    public class ClientServiceContainer : IClientServiceContainer
    {

        private WindsorContainer windsor;
        /// <summary>
        /// Must be set before the first Instance read to scan a different assembly; when null it
        /// defaults to the executing assembly.
        /// </summary>
        public static Assembly ServiceAssembly { get; set; }
        /// <summary>
        /// Assembly where GetService looks up interface names; registrations come from
        /// ServiceAssembly instead.
        /// </summary>
        private string middlewareAssembly;

        private ClientServiceContainer()
        {
            middlewareAssembly = "JalviNo.Dinner.KZSocketMiddleware";
            windsor = new WindsorContainer();
            if (ServiceAssembly == null)
            {
                ServiceAssembly = Assembly.GetExecutingAssembly();
            }
            var types = ServiceAssembly.GetTypes();
            foreach (Type type in types)
            {
                var impInterface = type.GetInterfaces();
                if (impInterface.Contains(typeof(ISocketServiceBase)))
                {
                    // Every interface except the marker is registered, so a type implementing
                    // ISocketServiceBase and IFoo can be resolved as IFoo; transient lifestyle
                    // gives a new object on each resolve.
                    foreach (var face in impInterface)
                    {
                        if (face != typeof(ISocketServiceBase))
                        {
                            windsor.Register(Component.For(face).ImplementedBy(type).LifestyleTransient());
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 获取对应服务
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <returns></returns>
        public object GetService(string interfaceName)
        {

            if (string.IsNullOrEmpty(interfaceName))
            {
                throw new ClientServcieException("传入的接口为空!");
            }
            // This name is answered with the shared singleton rather than a container instance.
            if (interfaceName == "JalviNo.Dinner.KZSocketMiddleware.IKZOrderKZClientService")
            {
                return KZOrderKZClientService.Instance;
            }

            // Interface names are resolved in the middleware assembly, so a name from any other
            // assembly ends in the "not found" exception below.
            Assembly ass = Assembly.Load(middlewareAssembly);

            Type inter = ass.GetType(interfaceName);
            if (inter != null)
            {
                object service = windsor.Resolve(inter);
                if (service == null)
                {
                    throw new ClientServcieException("‘" + interfaceName + "’接口未能在IOC容器中找到对应实现!");
                }
                return service;
            }
            throw new ClientServcieException("未能找到‘" + interfaceName + "’对应接口!");
        }



        /// <summary>
        /// 直接传入接口服务
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetService<T>()
        {
            // Resolves by type with no name lookup or null check; container exceptions reach the
            // caller.
            T service = windsor.Resolve<T>();
            return service;
        }

        /// <summary>
        /// 调用接口方法
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="methodName"></param>
        /// <param name="pars"></param>
        /// <returns></returns>
        public object GetServiceResult(string interfaceName, string methodName, params JToken[] pars)
        {
            // Returns the invoked method's result on success, or a prefixed error string; callers
            // tell them apart by the "[ERR:]" and "[MSG:]" prefixes.
            object service = null;
            try
            {
                service = GetService(interfaceName);
            }
            catch (Exception e)
            {
                ClientLogger.Error("线上调用接口" + interfaceName + " " + methodName + "失败：" + "未获取到对应接口");
                return string.Format("[ERR:]{0}", e.Message);
            }
            if (service != null)
            {
                // The method is looked up by name among the public methods of the resolved
                // concrete type.
                var method = service.GetType().GetMethod(methodName);
                if (method == null)
                {
                    ClientLogger.Error("线上调用接口" + interfaceName + " " + methodName + "失败：" + "未获取到对应方法");
                    return string.Format("[ERR:]未能在接口{0}总找到对应的方法{1}", interfaceName, methodName);
                }

                object result = null;
                try
                {
                    List<object> param = new List<object>();
                    var pinfos = method.GetParameters();
                    // For a method without parameters, pars is ignored and the method is invoked
                    // with no arguments.
                    if (pinfos != null && pinfos.Length > 0)
                    {
                        // Arguments are matched to parameters by position and converted from JSON
                        // to each declared parameter type. Invoke wraps a thrown
                        // ClientBusinessException in a TargetInvocationException, which is
                        // unwrapped at the call so such errors surface as "[MSG:]".
                        if (pinfos.Length != pars.Length)
                        {
                            return "[ERR:]参数数量不匹配";
                        }
                        for (int i = 0; i < pinfos.Length; i++)
                        {
                            param.Add(pars[i].ToObject(pinfos[i].ParameterType));
                        }

                    }
                    try
                    {
                        result = method.Invoke(service, param.ToArray());
                    }
                    catch (TargetInvocationException tie) when (tie.InnerException is ClientBusinessException)
                    {
                        throw tie.InnerException;
                    }
                    return result;
                }
                catch (ClientBusinessException cbe)
                {
                    ClientLogger.Error("[MSG:]线上调用接口" + interfaceName + " " + methodName + "失败 错误信息：" + cbe.Message);
                    return string.Format("[MSG:]{0}", cbe.Message);
                }
                catch (Exception ex)
                {
                    ClientLogger.Error("[ERR:]线上调用接口" + interfaceName + " " + methodName + "失败 错误信息：" + ex.Message);
                    return string.Format("[ERR:]{0}", ex.Message);
                }
            }
            else
            {
                return "[ERR:]获取客户端服务器失败";
            }
        }


        /// <summary>
        /// Delegates the online check to APIUtil.
        /// </summary>
        public bool CheckServerOnline()
        {
            return APIUtil.Instance.CheckServerOnline();
        }





        private static ClientServiceContainer container;
        /// <summary>
        /// Created on the first read of Instance, which runs the assembly scan and registration
        /// once.
        /// </summary>
        public static ClientServiceContainer Instance
        {
            get
            {
                if (container == null)
                {
                    container = new ClientServiceContainer();
                }
                return container;
            }
        }
    }
}
