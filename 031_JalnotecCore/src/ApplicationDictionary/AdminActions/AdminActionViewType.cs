/*
 * Names where an admin action is offered: detail view, list view, or both; serialized by name.
 */
namespace Jalnotec.Core.ApplicationDictionary.AdminActions
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [JsonConverter(typeof(StringEnumConverter))]
    public enum AdminActionViewType
    {
        DetailView,

        ListView,

        DetailAndListView
    }
}
