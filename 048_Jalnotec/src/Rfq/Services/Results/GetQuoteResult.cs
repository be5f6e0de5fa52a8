/*
 * Cart result extended for quotes. It both inherits GetCartResult and holds a separate
 * GetCartResult, adding per-line quote results, messages, calculation methods and an editable
 * flag.
 */
using System.Collections.Generic;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Rfq.Services.Dtos;

namespace Jalnotec.Rfq.Services.Results
{
    public class GetQuoteResult : GetCartResult
    {
        public GetCartResult GetCartResult { get; set; }

        public IList<GetQuoteLineResult> QuoteLineResults { get; set; }

        public IList<RfqMessageDto> MessageCollection { get; set; }

        public IList<CalculationMethodDto> CalculationMethods { get; set; }

        public bool IsEditable { get; set; }
    }
}
