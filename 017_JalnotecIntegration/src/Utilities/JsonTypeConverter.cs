/*
 * Converts an object of one type into another by serializing it to JSON with Newtonsoft.Json and
 * deserializing the result.
 */
using Newtonsoft.Json;

namespace Jalnotec.Integration.Utilities
{
    public static class JsonTypeConverter
    {
        public static TTo ConvertType<TFrom, TTo>(TFrom from)        
        {
            // With reference loops ignored, a member that refers back into the graph is left out
            // instead of making serialization throw.
            var settings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
            // Members are matched by JSON name, so properties that TTo lacks are dropped and any
            // it has without a match keep their defaults.
            return JsonConvert.DeserializeObject<TTo>(JsonConvert.SerializeObject(@from, settings));
        }
    }
}
