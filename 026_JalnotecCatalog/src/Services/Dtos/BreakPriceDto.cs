/*
 * Holds one quantity break of a price: the break quantity, the price as a number and as display
 * text, and a savings message. ProductPriceDto keeps lists of these.
 */
namespace Jalnotec.Catalog.Services.Dtos
{
    using System;

    using Jalnotec.Core.Services;

    [Serializable]
    public class BreakPriceDto
    {
        /// <summary>
        /// Lets code create an empty instance and set the properties afterwards.
        /// </summary>
        public BreakPriceDto()
        {
        }

        public BreakPriceDto(decimal breakQty, decimal breakPrice, string breakPriceDisplay, string savingsMessage)
        {
            this.BreakQty = breakQty;
            this.BreakPrice = breakPrice;
            this.BreakPriceDisplay = breakPriceDisplay;
            this.SavingsMessage = savingsMessage;
        }

        public decimal BreakQty { get; set; }
        public decimal BreakPrice { get; set; }
        public string BreakPriceDisplay { get; set; }
        public string SavingsMessage { get; set; }
    }
}
