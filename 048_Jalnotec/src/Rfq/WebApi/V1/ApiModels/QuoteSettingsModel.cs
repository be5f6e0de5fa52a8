/*
 * API form of the quote settings: job-quote flag and quote expiry days.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    public class QuoteSettingsModel : BaseModel
    {
        public bool JobQuoteEnabled { get; set; }

        public int QuoteExpireDays { get; set; }
    }
}
