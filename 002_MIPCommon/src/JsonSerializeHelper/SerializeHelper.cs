/*
 * Wraps Json.NET with one set of options that writes a $type name, with a simple assembly name,
 * into every serialized object, so Deserialize can rebuild the concrete types without being told
 * them.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization.Formatters;

namespace MIPCommon.JsonSerializeHelper
{
    public static class SerializeHelper
    {

        /// <summary>
        /// Builds new settings on each access, so no caller can change the options another caller
        /// sees.
        /// </summary>
        static JsonSerializerSettings Settings
        {
            get
            {
                return new JsonSerializerSettings { TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple, TypeNameHandling = TypeNameHandling.Objects };
            }
        }

        public static string Serialize(object jObj)
        {
            return JsonConvert.SerializeObject(jObj, Settings);
        }


        public static string SerializeHumanReadable(object ob)
        {
            // Uses the runtime type of ob, so a null argument throws before any serialization
            // happens.
            return JsonConvert.SerializeObject(ob, ob.GetType(), Newtonsoft.Json.Formatting.Indented, Settings);
        }


        public static object Deserialize(string jString)
        {
            return JsonConvert.DeserializeObject(jString, Settings);
        }

        public static T Deserialize<T>(string jString)
        {
            return JsonConvert.DeserializeObject<T>(jString, Settings);
        }

    }
}
