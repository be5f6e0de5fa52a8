using Jalnotec.Core.Services;
using System;

namespace Jalnotec.Rfq.Services.Parameters
{
    /// <summary>
    /// Identifies one quote by an id the constructor requires, with a GetShipTos flag.
    /// </summary>
    public class GetQuoteParameter : ParameterBase
    {
        public GetQuoteParameter(Guid quoteId)
        {
            this.QuoteId = quoteId;
        }

        public Guid QuoteId { get; set; }

        public bool GetShipTos { get; set; }
    }
}
