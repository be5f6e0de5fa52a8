/*
 * The text of a property value, with a sequence number used for ordering.
 */
namespace Jalnotec.Integration.JalteNo.Models
{
    public class PropertyValue
    {
        public string Value { get; set; }

        public int DisplaySequence { get; set; }
    }
}
