/*
 * Serves as the shared base for external pricing services. Subclasses pass in a unit-of-work
 * factory and the real-time pricing settings, and they must supply both the single and the batch
 * price lookup. They can also call a helper that loads the integration connection chosen in those
 * settings.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.ExternalPricingService;
using Jalnotec.Data.Entities;
using Jalnotec.RealTimePricing.SystemSettings;
using System.Collections.Generic;

namespace Jalnotec.RealTimePricing.Services
{
    public abstract class ExternalPricingServiceBase : IExternalPricingService
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly RealTimePricingSettings RealTimePricingSettings;

        protected ExternalPricingServiceBase(IUnitOfWorkFactory unitOfWorkFactory, RealTimePricingSettings realTimePricingSettings)
        {
            this.UnitOfWorkFactory       = unitOfWorkFactory;
            this.RealTimePricingSettings = realTimePricingSettings;
        }

        public abstract PricingServiceResult GetPrice(PricingServiceParameter productPriceParameter);

        public abstract IDictionary<PricingServiceParameter, PricingServiceResult> GetPrice(ICollection<PricingServiceParameter> productPriceParameter);

        protected virtual IntegrationConnection GetIntegrationConnection()
        {
            // Yields null when no ConnectionId is set; otherwise it fetches the connection by that
            // id through a newly obtained unit of work.
            return this.RealTimePricingSettings.ConnectionId.IsBlank() ? null : this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<IntegrationConnection>().Get(this.RealTimePricingSettings.ConnectionId);
        }
    }
}
