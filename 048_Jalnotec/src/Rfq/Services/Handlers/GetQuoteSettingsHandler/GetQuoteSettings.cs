/*
 * Exposes two RFQ system settings, whether job quotes are enabled and the number of days used for
 * quote expiration, by copying them from the injected RfqSettings onto the settings result before
 * passing control to the next handler. Nothing else is read or changed, and this handler never
 * returns an error.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Rfq.Services.Handlers.GetQuoteSettingsHandler
{
    [DependencyName("GetQuoteSettings")]
    public sealed class GetQuoteSettings : HandlerBase<GetSettingsParameter, GetQuoteSettingsResult>
    {
        public override int Order => 500;

        private readonly RfqSettings rfqSettings;

        public GetQuoteSettings(RfqSettings rfqSettings) : base()
        {
            this.rfqSettings = rfqSettings;
        }

        public override GetQuoteSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetQuoteSettingsResult result)
        {
            result.JobQuoteEnabled = this.rfqSettings.JobQuoteEnabled;
            result.QuoteExpireDays = this.rfqSettings.QuoteExpireDays;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
