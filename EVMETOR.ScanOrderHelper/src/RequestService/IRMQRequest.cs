/*
 * Contracts for a request carrying ClassName, ActionName, JStr and Timestamp, and for a response
 * carrying only JStr.
 */
using System;

namespace RequestService
{
    public interface IRMQRequest
    {
        string ClassName { get; }
        string ActionName { get; }
        string JStr { get; }
        DateTime Timestamp { get; }
    }
    public interface IRMQResponse
    {
        string JStr { get; }
    }
}
