namespace Jalnotec.Common.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    public static class ObjectExtensions
    {
        /// <summary>
        /// Type names travel with the JSON, so ToObjectUsingJson gives back the same type.
        /// </summary>
        private static readonly JsonSerializerSettings TypedJsonSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All };

        public static string ToJson(this object value, bool camelCase = false)
        {
            return JsonConvert.SerializeObject(value, camelCase ? new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() } : new JsonSerializerSettings());
        }

        /// <summary>
        /// Reference loops are skipped, and collections the constructor fills are replaced rather
        /// than added to.
        /// </summary>
        public static JsonSerializerSettings GetDefaultCloneUsingJsonSettings()
        {
            return new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };
        }

        /// <summary>
        /// A deep copy made by a JSON round trip, so only serialized members are copied.
        /// </summary>
        public static T CloneUsingJson<T>(this T value, JsonSerializerSettings settings = null)
        {
            settings = settings ?? GetDefaultCloneUsingJsonSettings();
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, settings), settings);
        }

        public static T With<T>(this T value, Action<T> action)
        {
            action(value);
            return value;
        }

        /// <summary>
        /// The one value as a list of one.
        /// </summary>
        public static List<T> SingleToList<T>(this T value)
        {
            return new List<T> { value };
        }

        public static byte[] ToByteArrayUsingJson(this object value)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, TypedJsonSettings));
        }

        /// <summary>
        /// Reads back what ToByteArrayUsingJson wrote; the value must be that byte array, or null.
        /// </summary>
        public static object ToObjectUsingJson(this object value)
        {
            return value == null ? null : JsonConvert.DeserializeObject(Encoding.UTF8.GetString((byte[])value), TypedJsonSettings);
        }
    }
}
