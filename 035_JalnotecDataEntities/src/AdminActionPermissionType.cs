using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jalnotec.Data.Entities
{
    /// <summary>
    /// Written to JSON as the names "Allowed" and "Disallowed", not as numbers.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AdminActionPermissionType
    {
        Allowed = 0,
        Disallowed = 1,
    }
}
