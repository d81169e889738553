using jwrapper;
using Newtonsoft.Json;

namespace tv4000_interop
{
    public static class Tv4000JsonHelpers
    {
        /// <summary>
        /// Objects writes a $type for every object so derived DbaseRecord types survive a round
        /// trip. Simple omits assembly versions, and nulls are not written. Both directions must
        /// use these same settings.
        /// </summary>
        public static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Objects,
            TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
            NullValueHandling = NullValueHandling.Ignore
        };

        public static string Serialize(this JsonPacket packet) => JsonConvert.SerializeObject(packet, SerializerSettings);
        public static JsonPacket Deserialize(this string packetOnWire) => JsonConvert.DeserializeObject<JsonPacket>(packetOnWire, SerializerSettings);
    }
}
