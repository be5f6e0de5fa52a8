/*
 * Holds a subscription's settings as plain values, with no logic. These are two pricing and order
 * flags, an all-months flag beside one flag per month, an optional ship via id, and the cycle
 * period, periods per cycle and total cycles.
 */
using System;

namespace Jalnotec.Catalog.Services.Dtos
{
    /// <summary>
    /// A subscription product's terms, copied from the product.
    /// </summary>
    public class ProductSubscriptionDto
    {
        public bool SubscriptionAddToInitialOrder { get; set; }

        public bool SubscriptionFixedPrice { get; set; }

        /// <summary>
        /// The all-months flag and the twelve month flags are independent, and nothing here keeps
        /// them consistent.
        /// </summary>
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

        /// <summary>
        /// Null when no ship via is set.
        /// </summary>
        public Guid? SubscriptionShipViaId { get; set; }

        /// <summary>
        /// Free text here. The two int cycle counts default to 0 when unset.
        /// </summary>
        public string SubscriptionCyclePeriod { get; set; }

        public int SubscriptionPeriodsPerCycle { get; set; }

        public int SubscriptionTotalCycles { get; set; }
    }
}
