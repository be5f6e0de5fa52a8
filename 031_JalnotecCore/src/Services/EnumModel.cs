/*
 * Holds a display Label paired with a string Value, both settable.
 */
namespace Jalnotec.Core.Services
{
    public class EnumModel
    {
        public string Label { get; set; }

        public string Value { get; set; }
    }
}
