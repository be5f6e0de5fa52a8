/*
 * Serializable price-break entry holding the break quantity and price, display text and a savings
 * message, plus a VAT-inclusive price and display. The four-argument constructor fills only the
 * non-VAT fields, so the VAT ones stay at zero and null.
 */
using System;

namespace Jalnotec.Core.Plugins.Pricing
{
	[Serializable]
	public class BreakPriceDto
	{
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

		public decimal BreakPriceWithVat { get; set; }

		public string BreakPriceWithVatDisplay { get; set; }
	}
}
