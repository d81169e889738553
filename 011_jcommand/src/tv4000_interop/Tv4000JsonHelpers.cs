/*
 * Converts JsonPacket objects to and from JSON text through one shared settings object that writes
 * type names and, when reading, lets a binder refuse any named type outside JsonPacket's assembly
 * except IR.IpAddress.
 */
using System;
using jwrapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace tv4000_interop
{
    public static class Tv4000JsonHelpers
    {
        /// <summary>
        /// Objects mode writes a type name for every object, which lets reading rebuild the exact
        /// packet types; null members are left out of the text.
        /// </summary>
        public static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Objects,
            TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
            NullValueHandling = NullValueHandling.Ignore,
            SerializationBinder = new PacketSerializationBinder()
        };

        private sealed class PacketSerializationBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = base.BindToType(assemblyName, typeName);
                // The name is resolved first, and the check then runs on the resolved Type.
                if (type.Assembly != typeof(JsonPacket).Assembly && type != typeof(IR.IpAddress))
                    throw new JsonSerializationException("Type not permitted in packet: " + typeName);
                return type;
            }
        }

        public static string Serialize(this JsonPacket packet) => JsonConvert.SerializeObject(packet, SerializerSettings);
        /// <summary>
        /// Any type name outside the allowed set makes this throw JsonSerializationException
        /// instead of returning a packet.
        /// </summary>
        public static JsonPacket Deserialize(this string packetOnWire) => JsonConvert.DeserializeObject<JsonPacket>(packetOnWire, SerializerSettings);
    }
}
