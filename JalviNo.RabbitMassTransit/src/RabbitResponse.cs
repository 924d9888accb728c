/*
 * Settable response message implementing IRabbitResponse<T>, with no constructor, so Args and
 * Error stay null until set.
 */
using System;
using System.Collections.Generic;

namespace JalviNo.RabbitMassTransit
{
    public class RabbitResponse<T> : IRabbitResponse<T>
    {
        public T Data { get; set; }

        public int State { get; set; }

        public string Id { get; set; }

        public DateTime Timestamp { get; set; }

        public IList<string> Args { get; set; }

        public Exception Error { get; set; }
    }
}
