/*
 * Copies a subscription DTO into an API model: a cycle period string, periods per cycle, total
 * cycles, an all-months flag with twelve per-month flags, initial-order and fixed-price flags, and
 * an optional ship-via id. The DTO constructor copies each field one-to-one with no change. The
 * empty constructor leaves every flag false and both counts at zero.
 */
using System;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class ProductSubscriptionModel : BaseModel
    {
        public ProductSubscriptionModel()
        {
        }

        /// <summary>
        /// Nothing here ties SubscriptionAllMonths to the twelve month flags, so all-months can be
        /// true while every month is false, or the reverse. A consumer must decide which takes
        /// effect.
        /// </summary>
        public ProductSubscriptionModel(ProductSubscriptionDto productSubscriptionDto)
        {
            SubscriptionCyclePeriod = productSubscriptionDto.SubscriptionCyclePeriod;
            SubscriptionPeriodsPerCycle = productSubscriptionDto.SubscriptionPeriodsPerCycle;
            SubscriptionTotalCycles = productSubscriptionDto.SubscriptionTotalCycles;
            SubscriptionAllMonths = productSubscriptionDto.SubscriptionAllMonths;
            SubscriptionJanuary = productSubscriptionDto.SubscriptionJanuary;
            SubscriptionFebruary = productSubscriptionDto.SubscriptionFebruary;
            SubscriptionMarch = productSubscriptionDto.SubscriptionMarch;
            SubscriptionApril = productSubscriptionDto.SubscriptionApril;
            SubscriptionMay = productSubscriptionDto.SubscriptionMay;
            SubscriptionJune = productSubscriptionDto.SubscriptionJune;
            SubscriptionJuly = productSubscriptionDto.SubscriptionJuly;
            SubscriptionAugust = productSubscriptionDto.SubscriptionAugust;
            SubscriptionSeptember = productSubscriptionDto.SubscriptionSeptember;
            SubscriptionOctober = productSubscriptionDto.SubscriptionOctober;
            SubscriptionNovember = productSubscriptionDto.SubscriptionNovember;
            SubscriptionDecember = productSubscriptionDto.SubscriptionDecember;
            SubscriptionAddToInitialOrder = productSubscriptionDto.SubscriptionAddToInitialOrder;
            SubscriptionFixedPrice = productSubscriptionDto.SubscriptionFixedPrice;
            SubscriptionShipViaId = productSubscriptionDto.SubscriptionShipViaId;
        }

        /// <summary>
        /// A free-form string; no allowed set of values is checked here.
        /// </summary>
        public string SubscriptionCyclePeriod { get; set; }

        /// <summary>
        /// Plain ints with no range check, so zero or negative counts from the DTO pass through
        /// unchanged.
        /// </summary>
        public int SubscriptionPeriodsPerCycle { get; set; }

        public int SubscriptionTotalCycles { get; set; }

        public bool SubscriptionAllMonths { get; set; }

        public bool SubscriptionJanuary { get; set; }

        public bool SubscriptionFebruary { get; set; }

        public bool SubscriptionMarch { get; set; }

        public bool SubscriptionApril { get; set; }

        public bool SubscriptionMay { get; set; }

        public bool SubscriptionJune { get; set; }

        public bool SubscriptionJuly { get; set; }

        public bool SubscriptionAugust { get; set; }

        public bool SubscriptionSeptember { get; set; }

        public bool SubscriptionOctober { get; set; }

        public bool SubscriptionNovember { get; set; }

        public bool SubscriptionDecember { get; set; }

        public bool SubscriptionAddToInitialOrder { get; set; }

        public bool SubscriptionFixedPrice { get; set; }

        /// <summary>
        /// Guid? keeps "not set" (null) distinct from Guid.Empty, and a null from the DTO stays
        /// null.
        /// </summary>
        public Guid? SubscriptionShipViaId { get; set; }
    }
}
