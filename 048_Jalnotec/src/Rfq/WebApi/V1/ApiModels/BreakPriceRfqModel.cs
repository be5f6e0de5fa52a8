/*
 * API model for one quantity price break: a start-to-end quantity range with display strings, a
 * price, and an optional percent and calculation method.
 */
namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    public class BreakPriceRfqModel
    {
        public decimal StartQty { get; set; }

        public string StartQtyDisplay { get; set; }

        public decimal EndQty { get; set; }

        public string EndQtyDisplay { get; set; }

        public decimal Price { get; set; }

        public string PriceDispaly { get; set; }

        public decimal? Percent { get; set; }

        public string CalculationMethod { get; set; }
    }
}
