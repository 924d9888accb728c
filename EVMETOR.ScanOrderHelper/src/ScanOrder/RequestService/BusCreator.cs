/*
 * Builds a MassTransit bus over RabbitMQ using the URI and credentials from RabbitMqConstants,
 * then lets an optional callback add endpoints such as consumers.
 */
using System;
using MassTransit;
using MassTransit.RabbitMqTransport;
namespace Assistant.ScanOrder.RequestService
{
    public static class BusCreator
    {
        public static IBusControl CreateBus(Action<IRabbitMqBusFactoryConfigurator, IRabbitMqHost> registrationAction = null)
        {
            return MassTransit.Bus.Factory.CreateUsingRabbitMq(cfg =>
            {
                cfg.Host(new Uri(RabbitMqConstants.RabbitMqUri), hst =>
                {
                    hst.Username(RabbitMqConstants.UserName);
                    hst.Password(RabbitMqConstants.Password);
                });

                // The callback receives null for the host argument, so it may use only the
                // configurator.
                if (registrationAction != null)
                    registrationAction(cfg, null);
            });
        }
    }
    
}
