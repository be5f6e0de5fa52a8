/*
 * Copies the job-quote switch and the quote expiry day count from the injected RfqSettings into
 * the settings result, then hands it to the next handler.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("GetQuoteSettingsHandler")]
    public class GetQuoteSettingsHandler : HandlerBase<GetSettingsParameter, GetQuoteSettingsResult>
    {
        protected readonly RfqSettings RfqSettings;

        public override int Order => 500;

        public GetQuoteSettingsHandler(RfqSettings rfqSettings)
        {
            this.RfqSettings = rfqSettings;
        }

        public override GetQuoteSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetQuoteSettingsResult result)
        {
            // The values are copied as they are, with no checks. The expiry days are the same
            // setting UpdateCartProposeQuoteHandler uses to set expiration dates.
            result.JobQuoteEnabled = this.RfqSettings.JobQuoteEnabled;
            result.QuoteExpireDays = this.RfqSettings.QuoteExpireDays;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
