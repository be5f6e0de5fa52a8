/*
 * Output of the quote settings handlers: whether job quotes are on.
 */
namespace Jalnotec.Quote.Services.Results
{
    using Jalnotec.Core.Services;

    public class GetQuoteSettingsResult : ResultBase
    {
        public bool JobQuoteEnabled { get; set; }
    }
}
