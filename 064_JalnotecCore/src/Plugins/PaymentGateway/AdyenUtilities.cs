/*
 * Builds an AdyenDto from the AdyenApiKey value of the PaymentSettings given to the constructor,
 * creating a new DTO on each GetAdyenDto call.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public sealed class AdyenUtilities : IAdyenUtilities, IDependency
    {
        private readonly PaymentSettings paymentSettings;

        public AdyenUtilities(PaymentSettings paymentSettings)
        {
            this.paymentSettings = paymentSettings;
        }

        public AdyenDto GetAdyenDto()
        {
            return new AdyenDto(this.paymentSettings.AdyenApiKey);
        }
    }
}
