/*
 * Carries the identifier of one job quote line. The constructor sets it, and its public setter can
 * still change it afterward.
 */
namespace Jalnotec.JobQuote.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetJobQuoteLineParameter : ParameterBase
    {
        public GetJobQuoteLineParameter(Guid jobQuoteLineId) =>
            this.JobQuoteLineId = jobQuoteLineId;

        public Guid JobQuoteLineId { get; set; }
    }
}
