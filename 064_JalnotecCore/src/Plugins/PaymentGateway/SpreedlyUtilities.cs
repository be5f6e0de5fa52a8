/*
 * Builds a SpreedlyDto from the SpreedlyEnvironmentKey value of the PaymentSettings given to the
 * constructor, creating a new DTO on each GetSpreedlyDto call; no other setting is read.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public sealed class SpreedlyUtilities : ISpreedlyUtilities, IDependency
    {
        private readonly PaymentSettings paymentSettings;

        public SpreedlyUtilities(PaymentSettings paymentSettings)
        {
            this.paymentSettings = paymentSettings;
        }

        public SpreedlyDto GetSpreedlyDto()
        {
            return new SpreedlyDto(this.paymentSettings.SpreedlyEnvironmentKey);
        }
    }
}
