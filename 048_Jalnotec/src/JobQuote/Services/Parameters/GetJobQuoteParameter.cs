/*
 * Carries the identifier of one job quote, which is passed to GetJobQuote on the service.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.JobQuote.Services.Parameters
{
    using Jalnotec.Data.Entities;

    public class GetJobQuoteParameter : ParameterBase
    {
        public GetJobQuoteParameter(Guid jobQuoteId) => this.JobQuoteId = jobQuoteId; 
      
        public Guid JobQuoteId { get; set; }
    }
}
