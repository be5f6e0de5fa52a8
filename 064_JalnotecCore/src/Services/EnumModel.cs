/*
 * Plain label/value pair of two freely settable strings, with no behaviour.
 */
namespace Jalnotec.Core.Services
{
    public class EnumModel
    {
        public string Label { get; set; }

        public string Value { get; set; }
    }
}
