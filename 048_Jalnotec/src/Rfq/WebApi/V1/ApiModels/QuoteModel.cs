namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Cart.WebApi.V1.ApiModels;

    /// <summary>
    /// A quote is a cart in one of the quote statuses: the cart's model with the quote's number, dates,
    /// parties, messages and lines (written from the quote mappers and profile).
    /// </summary>
    public class QuoteModel : CartModel
    {
        public string QuoteNumber { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public string UserName { get; set; }

        public string CustomerName { get; set; }

        public string CustomerNumber { get; set; }

        public string ShipToFullAddress { get; set; }

        public string JobName { get; set; }

        public bool IsJobQuote { get; set; }

        public bool IsEditable { get; set; }

        public List<MessageModel> MessageCollection { get; set; }

        public IList<CalculationMethod> CalculationMethods { get; set; }

        public ICollection<QuoteLineModel> QuoteLineCollection { get; set; }
    }
}
