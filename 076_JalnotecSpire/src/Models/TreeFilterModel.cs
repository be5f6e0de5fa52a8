/*
 * Describes one content tree filter as a kind, a key and a value, with filter kinds and page
 * statuses given as enums.
 */
namespace Jalnotec.Spire.Models
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public enum TreeFilterType
    {
        Language,
        Persona,
        DeviceType,
        PageStatus,
        Tag
    }

    public enum TreeFilterStatusType
    {
        Unpublished,
        WaitingForApproval,
        Published
    }

    public class TreeFilterModel
    {
        public const string MissingKey = "MISSING:";

        /// <summary>
        /// In JSON, the type is written as its enum name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TreeFilterType Type { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
