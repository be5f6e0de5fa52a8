/*
 * Holds one parsed field: its name, optional text value and value type.
 */
namespace Jalnotec.WIS.Sap
{
    using Jalnotec.Integration.Enums;

    public class SapField
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public IntegrationParameterValueType ValueType { get; set; }
    }
}
