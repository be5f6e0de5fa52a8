/*
 * Serializable price data for one product: cost, list, regular and net prices, each per unit and
 * extended, with display strings, a unit of measure, extra named results, and list and regular
 * break-price lists. The obsolete members are read-only aliases that forward to the newer
 * properties, so code using the old names still compiles, with a warning.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Pricing
{
    [Serializable]
    public class ProductPriceDto
    {
        public ProductPriceDto()
        {
        }

        /// <summary>
        /// With DefaultValueHandling.Ignore, Newtonsoft.Json leaves ProductId out of the JSON when
        /// it equals Guid.Empty.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public Guid ProductId { get; set; }

        public bool IsOnSale { get; set; }

        public bool RequiresRealTimePrice { get; set; }

        /// <summary>
        /// Starts null, since the constructor creates no collections; the same holds for both
        /// break-price lists.
        /// </summary>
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

        public List<BreakPriceDto> UnitListBreakPrices { get; set; }

        public List<BreakPriceDto> UnitRegularBreakPrices { get; set; }

        /// <summary>
        /// The aliases have only getters, so any write has to go to the new property they forward
        /// to.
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
        /// List aliases hand back the same list object, so edits made through an old name change
        /// the new property's list.
        /// </summary>
        [Obsolete("Use UnitListBreakPrices instead of RegularBreakPrices")]
        public List<BreakPriceDto> RegularBreakPrices => this.UnitListBreakPrices;

        [Obsolete("Use UnitRegularBreakPrices instead of ActualBreakPrices")]
        public List<BreakPriceDto> ActualBreakPrices => this.UnitRegularBreakPrices;
    }
}
