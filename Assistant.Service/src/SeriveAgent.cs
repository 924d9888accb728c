/*
 * Gives callers a static way to obtain a service of type T from ServiceFactory.
 */
using Assistant.Service.IOC;

namespace Assistant.Service
{
    public static class SeriveAgent
    {
        public static T CreateLocalService<T>() where T : class
        {
            return ServiceFactory.CreateService<T>();
        }

    }

}
