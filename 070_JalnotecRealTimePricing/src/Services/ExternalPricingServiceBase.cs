/*
 * Gives external pricing services a shared base that holds the unit-of-work factory and the
 * real-time pricing settings, and resolves the configured integration connection. Derived classes
 * supply the single and batch GetPrice overloads.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.ExternalPricingService;
using Jalnotec.RealTimePricing.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using System.Collections.Generic;

namespace Jalnotec.RealTimePricing.Services
{
    public abstract class ExternalPricingServiceBase : IExternalPricingService
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly RealTimePricingSettings RealTimePricingSettings;

        protected ExternalPricingServiceBase(IUnitOfWorkFactory unitOfWorkFactory, RealTimePricingSettings realTimePricingSettings)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
            RealTimePricingSettings = realTimePricingSettings;
        }

        /// <summary>
        /// Returns null when ConnectionId is blank, which is the setting's empty-string default, so
        /// callers must handle a missing connection. Otherwise it loads the IntegrationConnection
        /// with that id through a fresh unit of work.
        /// </summary>
        protected virtual IntegrationConnection GetIntegrationConnection()
        {
            if (RealTimePricingSettings.ConnectionId.IsBlank())
            {
                return null;
            }

            return UnitOfWorkFactory.GetUnitOfWork()
                .GetRepository<IntegrationConnection>()
                .Get(RealTimePricingSettings.ConnectionId);
        }

        public abstract PricingServiceResult GetPrice(PricingServiceParameter productPriceParameter);

        public abstract IDictionary<PricingServiceParameter, PricingServiceResult> GetPrice(ICollection<PricingServiceParameter> productPriceParameter);
    }
}
