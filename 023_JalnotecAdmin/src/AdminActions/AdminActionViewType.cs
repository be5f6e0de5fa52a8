/*
 * Enumerates view kinds for admin actions; StringEnumConverter makes JSON carry each member's name
 * instead of its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jalnotec.Admin.AdminActions
{
    [ JsonConverter(typeof(StringEnumConverter)) ]
    public enum AdminActionViewType
    {
        DetailView,

        ListView,

        DetailAndListView
    }
}
