/*
 * Three display widths, serialized to JSON as their names rather than numeric values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jalnotec.Admin.ControlTypes
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DisplayWidth
    {
        Small,

        Medium,

        Large
    }
}
