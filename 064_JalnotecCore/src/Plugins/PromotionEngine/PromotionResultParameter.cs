/*
 * Describes one promotion result parameter by its label, lookup object and value type.
 */
namespace Jalnotec.Core.Plugins.PromotionEngine
{
    public class PromotionResultParameter
    {
        public string Label { get; set; }

        public string LookupObject { get; set; }

        public string ValueType { get; set; }
    }
}
