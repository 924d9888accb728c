/*
 * Message contracts shared by requests and responses, both carrying an Id and Timestamp, with
 * requests naming route, host, method and arguments.
 */
using System;
using System.Collections.Generic;

namespace JalviNo.RabbitMassTransit
{
    public interface IRabbitMqData
    {
        string Id { get; }

        DateTime Timestamp { get; }
    }

    public interface IRabbitRequest : IRabbitMqData
    {
        string RouteId { get; }

        string VirtualHost { get; }

        IList<InvokeArgument> Arguments { get; }

        string Method { get; }

        byte[] TypeData { get; }
    }

    /// <summary>
    /// Covariant T lets an IRabbitResponse&lt;string&gt; be used as an
    /// IRabbitResponse&lt;object&gt;.
    /// </summary>
    public interface IRabbitResponse<out T> : IRabbitMqData
    {
        T Data { get; }

        int State { get; set; }

        IList<string> Args { get; }

        Exception Error { get; }
    }
}
