/*
 * Carries one product's prices, display strings, VAT figures and quantity break tiers for
 * serialization. The second constructor copies these values from a PricingServiceResult. It fills
 * the net price fields from the regular price fields. It turns each break price list into
 * BreakPriceDto entries through MapBreakPrices, which gives each tier a savings label against the
 * tier with the smallest break quantity. Obsolete read-only properties keep older names working by
 * forwarding to the current list, net and break price members.
 */
namespace Jalnotec.Core.Plugins.Pricing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Newtonsoft.Json;

    [Serializable]
    public class ProductPriceDto
    {
        /// <summary>
        /// Leaves every property at its default, for callers and serializers that fill the object
        /// through setters.
        /// </summary>
        public ProductPriceDto()
        {
        }

        /// <summary>
        /// saveText goes unchanged to MapBreakPrices as the prefix of each tier's savings label;
        /// VatAmount and ProductId are not set by this constructor.
        /// </summary>
        public ProductPriceDto(PricingServiceResult pricingServiceResult, string saveText)
        {
            this.IsOnSale = pricingServiceResult.IsOnSale;
            this.RequiresRealTimePrice = pricingServiceResult.RequiresRealTimePrice;
            this.UnitCost = pricingServiceResult.UnitCost;
            this.UnitCostDisplay = pricingServiceResult.UnitCostDisplay;
            this.UnitListPrice = pricingServiceResult.UnitListPrice;
            this.UnitListPriceDisplay = pricingServiceResult.UnitListPriceDisplay;
            this.UnitListPriceWithVat = pricingServiceResult.UnitListPriceWithVat;
            this.UnitListPriceWithVatDisplay = pricingServiceResult.UnitListPriceWithVatDisplay;
            this.ExtendedUnitListPrice = pricingServiceResult.ExtendedUnitListPrice;
            this.ExtendedUnitListPriceDisplay = pricingServiceResult.ExtendedUnitListPriceDisplay;
            this.ExtendedUnitListPriceWithVat = pricingServiceResult.ExtendedUnitListPriceWithVat;
            this.ExtendedUnitListPriceWithVatDisplay = pricingServiceResult.ExtendedUnitListPriceWithVatDisplay;

            this.UnitRegularPrice = pricingServiceResult.UnitRegularPrice;
            this.UnitRegularPriceDisplay = pricingServiceResult.UnitRegularPriceDisplay;
            this.UnitRegularPriceWithVat = pricingServiceResult.UnitRegularPriceWithVat;
            this.UnitRegularPriceWithVatDisplay = pricingServiceResult.UnitRegularPriceWithVatDisplay;
            this.ExtendedUnitRegularPrice = pricingServiceResult.ExtendedUnitRegularPrice;
            this.ExtendedUnitRegularPriceDisplay = pricingServiceResult.ExtendedUnitRegularPriceDisplay;
            this.ExtendedUnitRegularPriceWithVat = pricingServiceResult.ExtendedUnitRegularPriceWithVat;
            this.ExtendedUnitRegularPriceWithVatDisplay = pricingServiceResult.ExtendedUnitRegularPriceWithVatDisplay;

            // The net price fields take the regular price values, so right after construction
            // UnitNetPrice equals UnitRegularPrice and ExtendedUnitNetPrice equals
            // ExtendedUnitRegularPrice.
            this.UnitNetPrice = pricingServiceResult.UnitRegularPrice;
            this.UnitNetPriceDisplay = pricingServiceResult.UnitRegularPriceDisplay;
            this.ExtendedUnitNetPrice = pricingServiceResult.ExtendedUnitRegularPrice;
            this.ExtendedUnitNetPriceDisplay = pricingServiceResult.ExtendedUnitRegularPriceDisplay;
            this.AdditionalResults = pricingServiceResult.AdditionalResults;
            this.UnitOfMeasure = pricingServiceResult.UnitOfMeasure;
            this.VatMinusExtendedUnitRegularPrice = pricingServiceResult.VatMinusExtendedUnitRegularPrice;
            this.VatRate = pricingServiceResult.VatRate;

            // When a source break list is null, the matching property stays null rather than
            // becoming an empty list.
            if (pricingServiceResult.UnitRegularBreakPrices != null)
            {
                this.UnitRegularBreakPrices = MapBreakPrices(pricingServiceResult.UnitRegularBreakPrices, saveText).ToList();
            }

            if (pricingServiceResult.UnitListBreakPrices != null)
            {
                this.UnitListBreakPrices = MapBreakPrices(pricingServiceResult.UnitListBreakPrices, saveText).ToList();
            }
        }

        /// <summary>
        /// With DefaultValueHandling.Ignore, Json.NET leaves ProductId out of the output while it
        /// is Guid.Empty.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Guid ProductId { get; set; }

        public bool IsOnSale { get; set; }

        public bool RequiresRealTimePrice { get; set; }

        public Dictionary<string, string> AdditionalResults { get; set; }

        public decimal UnitCost { get; set; }

        public string UnitCostDisplay { get; set; }

        public decimal UnitListPrice { get; set; }

        public string UnitListPriceDisplay { get; set; }

        public decimal ExtendedUnitListPrice { get; set; }

        public string ExtendedUnitListPriceDisplay { get; set; }

        public decimal UnitRegularPrice { get; set; }

        public string UnitRegularPriceDisplay { get; set; }

        public decimal ExtendedUnitRegularPrice { get; set; }

        public string ExtendedUnitRegularPriceDisplay { get; set; }

        public decimal UnitNetPrice { get; set; }

        public string UnitNetPriceDisplay { get; set; }

        public decimal ExtendedUnitNetPrice { get; set; }

        public string ExtendedUnitNetPriceDisplay { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal VatRate { get; set; }

        public decimal VatAmount { get; set; }

        public string VatAmountDisplay { get; set; }

        public List<BreakPriceDto> UnitListBreakPrices { get; set; }

        public List<BreakPriceDto> UnitRegularBreakPrices { get; set; }

        /// <summary>
        /// These obsolete members hold no state of their own; each forwards to a current property,
        /// so RegularPrice reads the list price and ActualPrice reads the net price.
        /// </summary>
        [Obsolete("Use UnitListPrice instead of RegularPrice")]
        public decimal RegularPrice => this.UnitListPrice;

        [Obsolete("Use UnitListPriceDisplay instead of RegularPriceDisplay")]
        public string RegularPriceDisplay => this.UnitListPriceDisplay;

        [Obsolete("Use ExtendedUnitListPrice instead of ExtendedRegularPrice")]
        public decimal ExtendedRegularPrice => this.ExtendedUnitListPrice;

        [Obsolete("Use ExtendedUnitListPriceDisplay instead of ExtendedRegularPriceDisplay")]
        public string ExtendedRegularPriceDisplay => this.ExtendedUnitListPriceDisplay;

        [Obsolete("Use UnitNetPrice instead of ActualPrice")]
        public decimal ActualPrice => this.UnitNetPrice;

        [Obsolete("Use UnitNetPriceDisplay instead of ActualPriceDisplay")]
        public string ActualPriceDisplay => this.UnitNetPriceDisplay;

        [Obsolete("Use ExtendedUnitNetPrice instead of ExtendedActualPrice")]
        public decimal ExtendedActualPrice => this.ExtendedUnitNetPrice;

        [Obsolete("Use ExtendedUnitNetPriceDisplay instead of ExtendedActualPriceDisplay")]
        public string ExtendedActualPriceDisplay => this.ExtendedUnitNetPriceDisplay;

        /// <summary>
        /// The break aliases cross names: RegularBreakPrices returns UnitListBreakPrices and
        /// ActualBreakPrices returns UnitRegularBreakPrices.
        /// </summary>
        [Obsolete("Use UnitListBreakPrices instead of RegularBreakPrices")]
        public List<BreakPriceDto> RegularBreakPrices => this.UnitListBreakPrices;

        [Obsolete("Use UnitRegularBreakPrices instead of ActualBreakPrices")]
        public List<BreakPriceDto> ActualBreakPrices => this.UnitRegularBreakPrices;

        public decimal UnitListPriceWithVat { get; set; }

        public string UnitListPriceWithVatDisplay { get; set; }

        public decimal ExtendedUnitListPriceWithVat { get; set; }

        public string ExtendedUnitListPriceWithVatDisplay { get; set; }

        public decimal UnitRegularPriceWithVat { get; set; }

        public string UnitRegularPriceWithVatDisplay { get; set; }

        public decimal ExtendedUnitRegularPriceWithVat { get; set; }

        public string ExtendedUnitRegularPriceWithVatDisplay { get; set; }

        public decimal VatMinusExtendedUnitRegularPrice { get; set; }

        /// <summary>
        /// Returns a new list on each call, which is empty when productPrices is null or when no
        /// entry has a positive break quantity.
        /// </summary>
        internal static IEnumerable<BreakPriceDto> MapBreakPrices(IList<ProductPrice> productPrices, string saveText)
        {
            var mapped = new List<BreakPriceDto>();

            if (productPrices == null)
            {
                return mapped;
            }

            // Tiers with a break quantity of zero or less are dropped and the rest are sorted
            // ascending. The query is deferred, so Any, First and the loop each run the filter and
            // the sort again.
            var qualifiedBreakPrices = productPrices.Where(bp => bp.BreakQty > default(decimal)).OrderBy(bp => bp.BreakQty);

            if (qualifiedBreakPrices.Any())
            {
                // The reference price belongs to the smallest break quantity, so it is not
                // necessarily the highest price.
                var maxPrice = qualifiedBreakPrices.First().Price;
                foreach (var price in qualifiedBreakPrices)
                {
                    // Savings is (reference - tier) / reference, rounded to two decimals and shown
                    // as a whole percentage after saveText; a reference of 10.00 and a tier of
                    // 8.00 give 0.20, shown as 20 percent. No label is made when the reference is
                    // zero, which also avoids dividing by zero, or when the tier price equals the
                    // reference, so the first tier never gets one. A tier dearer than the
                    // reference gives a negative percentage.
                    var breakPriceSavings = (maxPrice != decimal.Zero && maxPrice != price.Price) ? $"{saveText} {decimal.Round((maxPrice - price.Price) / maxPrice, 2):P0}" : string.Empty;

                    // The VAT-inclusive tier price and its display string are copied through the
                    // object initializer, after the four constructor arguments are applied.
                    var breakPriceDto = new BreakPriceDto(price.BreakQty, price.Price, price.PriceDisplay, breakPriceSavings)
                    {
                        BreakPriceWithVat = price.PriceWithVat,
                        BreakPriceWithVatDisplay = price.PriceWithVatDisplay
                    };

                    mapped.Add(breakPriceDto);
                }
            }

            return mapped;
        }
    }
}
