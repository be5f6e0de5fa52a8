/*
 * Marks the product settings result with whether pricing comes from the real-time service, then
 * passes the result on down the handler chain. The flag is true only when the configured pricing
 * service is exactly "RealTime"; any other value, including a different casing, leaves it false.
 */
namespace Jalnotec.RealTimePricing.Handlers
{
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;

    /// <summary>Defines the handler that flags on the product settings whether real time pricing is enabled.</summary>
    [DependencyName("GetRealTimeProductSettings")]

    public sealed class GetRealTimeProductSettings : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        private readonly PricingSettings PricingSettings;

        public GetRealTimeProductSettings(PricingSettings pricingSettings)
        {
            this.PricingSettings = pricingSettings;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetProductSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            result.RealTimePricing = this.PricingSettings.Service == "RealTime";
            // Passing the result to the next handler lets later handlers in the chain run after
            // the flag is set.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
