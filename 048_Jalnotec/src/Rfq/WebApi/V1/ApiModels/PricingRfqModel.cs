namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

    /// <summary>
    /// A quote line's pricing for the sales rep (written from its map from PricingRfqDto): the list, customer
    /// and cost prices, the floor the rep may quote down to, and the line's price breaks.
    /// </summary>
    public class PricingRfqModel
    {
        public decimal ListPrice { get; set; }

        public string ListPriceDisplay { get; set; }

        public decimal CustomerPrice { get; set; }

        public string CustomerPriceDisplay { get; set; }

        public decimal UnitCost { get; set; }

        public string UnitCostDisplay { get; set; }

        public decimal MinimumPriceAllowed { get; set; }

        public string MinimumPriceAllowedDisplay { get; set; }

        public decimal MaxDiscountPct { get; set; }

        public decimal MinMarginAllowed { get; set; }

        public bool ShowListPrice { get; set; }

        public bool ShowCustomerPrice { get; set; }

        public bool ShowUnitCost { get; set; }

        public bool HasAdvancedConfiguration { get; set; }

        public List<BreakPriceRfqModel> PriceBreaks { get; set; }

        public IList<CalculationMethod> CalculationMethods { get; set; }

        public List<KeyValuePair<string, string>> ValidationMessages { get; set; }
    }
}
