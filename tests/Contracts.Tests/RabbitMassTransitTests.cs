/*
 * Checks that InvokeArgument recovers a parameter type sent as BinaryFormatter bytes of a
 * System.Type beside JSON data. The type found must deserialize that JSON. A by-reference type
 * yields its element type, and an argument with no type bytes yields null.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using JalviNo.ProxyMiddleWare.Model;
using JalviNo.RabbitMassTransit;
using Newtonsoft.Json;
using Xunit;

namespace Contracts.Tests
{
    public class RabbitMassTransitTests
    {
        /// <summary>
        /// Serializes any object, here a Type, to a byte array with BinaryFormatter.
        /// </summary>
        static byte[] Serialize(object o)
        {
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, o);
                return ms.ToArray();
            }
        }

        [Fact]
        public void InvokeArgumentCarriesItsTypeThroughBinaryFormatterTheWayTheConsumerReadsIt()
        {
            var model = new ConfigModel { };
            var arg = new InvokeArgument { ArgumentData = JsonConvert.SerializeObject(model), ArgumentType = Serialize(typeof(ConfigModel)) };
            var type = arg.GetArgumentType("IProxyShopService");
            Assert.Equal(typeof(ConfigModel), type);
            Assert.IsType<ConfigModel>(JsonConvert.DeserializeObject(arg.ArgumentData, type));
        }

        [Fact]
        public void InvokeArgumentGivesTheElementTypeOfARefParameterAndNullWithoutType()
        {
            // MakeByRefType gives int&, which must come back as int.
            var arg = new InvokeArgument { ArgumentType = Serialize(typeof(int).MakeByRefType()) };
            Assert.Equal(typeof(int), arg.GetArgumentType("x"));
            Assert.Null(new InvokeArgument().GetArgumentType("x"));
        }
    }
}
