/*
 * Mutable request message implementing IRabbitRequest, with defaults set in its constructors.
 */
using System;
using System.Collections.Generic;

namespace JalviNo.RabbitMassTransit
{
    public class RabbitRequest : IRabbitRequest
    {
        public string RouteId { get; set; }

        public string Id { get; set; }

        public string VirtualHost { get; set; }

        public IList<InvokeArgument> Arguments { get; set; }

        public string Method { get; set; }

        public byte[] TypeData { get; set; }

        public DateTime Timestamp { get; set; }

        public int TimeOut { get; set; }

        public RabbitRequest()
        {            
            // Each instance gets a fresh GUID Id and a local-time stamp, and Arguments starts as
            // an empty list, so callers can add arguments without a null check.
            Id = Guid.NewGuid().ToString();
            Timestamp = DateTime.Now;            
            Arguments = new List<InvokeArgument>();
        }

        public RabbitRequest(string routeId):this()
        {
            RouteId = routeId;            
            // Only this constructor sets TimeOut, so the parameterless one leaves it 0.
            TimeOut = 30;
        }
    }
}
