/*
 * A plain property bag for one product's price. Nothing here computes or checks a value, so each
 * amount and its display string are only as consistent as the code that fills them.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    /// <summary>
    /// A product's price as the pricing service gives it, copied by name from its price DTO.
    /// </summary>
    public class ProductPriceModel : BaseModel
    {
        public Guid ProductId { get; set; }

        public bool IsOnSale { get; set; }

        public bool RequiresRealTimePrice { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal UnitListPrice { get; set; }

        /// <summary>
        /// Display strings are stored beside the decimal amounts rather than derived from them, so
        /// changing an amount does not change its text.
        /// </summary>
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

        public decimal VatRate { get; set; }

        public decimal VatAmount { get; set; }

        public string VatAmountDisplay { get; set; }

        /// <summary>
        /// The break price lists and AdditionalResults stay null unless set, so a consumer must
        /// allow for null as well as empty.
        /// </summary>
        public List<BreakPriceDto> UnitListBreakPrices { get; set; }

        public List<BreakPriceDto> UnitRegularBreakPrices { get; set; }

        public Dictionary<string, string> AdditionalResults { get; set; }
    }
}
