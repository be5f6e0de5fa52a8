namespace Jalnotec.JobQuote.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Cart.WebApi.V1.ApiModels;

    /// <summary>
    /// A job quote is a cart of type "Job": the cart's model with the job's name, expiry, ship-to and
    /// customer, and its lines with the quantities sold (written from the job quote mappers and profile).
    /// The expiry is the service result's DateTimeOffset, which the order's map sets from its date.
    /// </summary>
    public class JobQuoteModel : CartModel
    {
        public string JobQuoteId { get; set; }

        public string JobName { get; set; }

        public DateTimeOffset ExpirationDate { get; set; }

        public bool IsEditable { get; set; }

        public string CustomerName { get; set; }

        public string ShipToFullAddress { get; set; }

        public ICollection<JobQuoteLineModel> JobQuoteLineCollection { get; set; }
    }
}
