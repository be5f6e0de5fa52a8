/*
 * Quote view built on the cart result, which the profile can fill from a GetCartResult. It adds
 * line results, sold quantities keyed by Guid, an editable flag, an expiry and a job name. Both
 * collections start empty rather than null.
 */
using Jalnotec.Cart.Services.Results;
using Jalnotec.Data.Entities;
using System;
using System.Collections.Generic;

namespace Jalnotec.JobQuote.Services.Results
{
    public class GetJobQuoteResult : GetCartResult
    {
        public GetCartResult GetCartResult { get; set; }

        public List<GetJobQuoteLineResult> JobQuoteLineResults { get; set; } = new List<GetJobQuoteLineResult>();

        public bool IsEditable { get; set; }

        public Dictionary<Guid, decimal> OrderLineQtySold { get; set; } = new Dictionary<Guid, decimal>();
        
        public DateTimeOffset ExpirationDate { get; set; }

        public string JobName { get; set; }
    }
}
