/*
 * Message contracts for the MassTransit bus: a request names a ClassName and ActionName with a
 * JStr payload and a Timestamp, and the response returns only JStr.
 */
using MassTransit;
using MassTransit.RabbitMqTransport;
using JalviNo.RabbitMassTransit;
using System;

namespace Assistant.Garlario.RequestService
{
    public class RMQRequest : IRMQRequest
    {
        public string ClassName { get; set; }
        public string ActionName { get; set; } 
        public string JStr { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public class RMQResponse : IRMQResponse
    {
        public string JStr { get; set; }
    }
}
