/*
 * Quote settings: whether job quotes are enabled and how many days until quotes expire.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Rfq.Services.Results
{
    public class GetQuoteSettingsResult : ResultBase
    {
        public bool JobQuoteEnabled { get; set; }

        public int QuoteExpireDays { get; set; }
    }
}
