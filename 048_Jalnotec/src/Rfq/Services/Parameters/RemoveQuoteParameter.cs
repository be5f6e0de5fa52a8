using Jalnotec.Core.Services;
using System;

namespace Jalnotec.Rfq.Services.Parameters
{
    /// <summary>
    /// Holds the id of the quote to remove.
    /// </summary>
    public class RemoveQuoteParameter : ParameterBase
    {
        public Guid QuoteId { get; set; }
    }
}
