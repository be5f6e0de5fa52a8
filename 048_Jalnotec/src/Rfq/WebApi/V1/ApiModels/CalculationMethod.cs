/*
 * API model for one price calculation method: its value, names, and maximum discount and minimum
 * margin held as strings.
 */
namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    public class CalculationMethod
    {
        public string Value { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string MaximumDiscount { get; set; }

        public string MinimumMargin { get; set; }
    }
}
