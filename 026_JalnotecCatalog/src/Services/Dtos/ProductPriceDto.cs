/*
 * Carries the price result for one product. It holds regular and actual prices, each as a number
 * with display text, plus unit cost, a sale flag, break price lists and extra named string
 * results. The mapper builds it from PricingServiceResult and then copies it into
 * ProductPriceModel.
 */
namespace Jalnotec.Catalog.Services.Dtos
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Services;

    using Newtonsoft.Json;

    [Serializable]
    public class ProductPriceDto
    {
        /// <summary>
        /// Json.NET leaves ProductId out of the output when it equals Guid.Empty, its default
        /// value.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Guid ProductId { get; set; }

        public decimal RegularPrice { get; set; }
        public string RegularPriceDisplay { get; set; }
        public decimal ExtendedRegularPrice { get; set; }
        public string ExtendedRegularPriceDisplay { get; set; }

        public decimal ActualPrice { get; set; }
        public string ActualPriceDisplay { get; set; }
        public decimal ExtendedActualPrice { get; set; }
        public string ExtendedActualPriceDisplay { get; set; }

        public decimal UnitCost { get; set; }
        public string UnitCostDisplay { get; set; }

        public bool IsOnSale { get; set; }

        /// <summary>
        /// The regular and actual break lists are filled from the matching lists on
        /// PricingServiceResult.
        /// </summary>
        public IList<BreakPriceDto> RegularBreakPrices { get; set; }
        public IList<BreakPriceDto> ActualBreakPrices { get; set; }

        public Dictionary<string, string> AdditionalResults { get; set; }
    }
}
