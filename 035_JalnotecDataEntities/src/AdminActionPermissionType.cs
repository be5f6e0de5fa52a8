/*
 * Three permission states that Newtonsoft.Json writes and reads by member name, not by number,
 * because of StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jalnotec.Data.Entities
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AdminActionPermissionType
    {
        Allowed = 0,
        Disallowed = 1,
        Custom = 2,
    }
}
