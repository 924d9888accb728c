/*
 * Holds one argument of a remote call as text data plus a serialized type, and resolves that type
 * on demand for callers that need it.
 */
using System;

namespace JalviNo.RabbitMassTransit
{
    public class InvokeArgument
    {
        private Type _argumentType;

        public string ArgumentData { get; set; }

        public byte[] ArgumentType { get; set; }

        public Type GetArgumentType(string typeName)
        {
            typeName = $"{typeName}Proxy";
            if (ArgumentType == null || ArgumentType.Length == 0)
            {
                return null;
            }

            // The type is deserialized once and cached, so later changes to ArgumentType are not
            // picked up.
            if (_argumentType == null)
            {
                _argumentType = ArgumentType.DeserializeObjectFromBytes<Type>();
            }

            // A by-reference parameter type such as Int32& resolves to its element type Int32.
            if (_argumentType.IsByRef && _argumentType.HasElementType)
            {
                return _argumentType.GetElementType();
            }
            return _argumentType;
        }
    }
}
