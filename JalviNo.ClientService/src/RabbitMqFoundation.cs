/*
 * Owns the MassTransit bus that takes messages from RabbitMQ. StartRabbitMqMonitor builds and
 * starts it, and StopRabbitBus stops it if one was started.
 */
using JalviNo.ClientService.Foundation;
using MassTransit;
using System;

namespace JalviNo.ClientService
{
    public static class RabbitMqFoundation
    {
        static IBusControl busControl;

        public static void StartRabbitMqMonitor(string VirualtHost, string RabbitId, string RabbitPwd, string QueueId, string HostName)
        {
            busControl = Bus.Factory.CreateUsingRabbitMq(config =>
            {
                config.Host(new Uri("rabbitmq://" + HostName + "/" + VirualtHost), hst =>
                {
                    hst.Username(RabbitId);
                    hst.Password(RabbitPwd);
                });

                // Messages arriving on the queue named QueueId are handled by
                // RabbitMqResponseConsume.
                config.ReceiveEndpoint(QueueId, endpoint =>
                {
                    endpoint.Consumer<RabbitMqResponseConsume>();
                });
            });

            busControl.Start();
        }
        public static void StopRabbitBus()
        {
            if (busControl != null)
                busControl.Stop();
        }
    }
}
