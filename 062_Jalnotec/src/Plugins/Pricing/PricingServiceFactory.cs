/*
 * Picks which named IPricingService implementation to resolve from the dependency locator. When an
 * order id is given, the order is loaded. Quote and Job orders get the "Rfq" service. Every other
 * case uses the Service value from PricingSettings, scoped to the order's website.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using System;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Plugins.Pricing
{
    public class PricingServiceFactory : IPricingServiceFactory, ISingletonLifetime, IDependency
    {
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public PricingServiceFactory(IDependencyLocator dependencyLocator, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.DependencyLocator = dependencyLocator;
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// With no id, no order is loaded and the settings-based name is used.
        /// </summary>
        public IPricingService GetPricingService(Guid? customerOrderId = null)
        {
            string name = this.GetPricingServiceName(customerOrderId);
            return this.GetPricingService(name);
        }

        public IPricingService GetPricingService(string pricingServiceName)
        {
            return this.DependencyLocator.GetInstance<IPricingService>(pricingServiceName);
        }

        protected string GetPricingServiceName(Guid? customerOrderId)
        {
            // A missing id, or an id the repository does not find, leaves customerOrder null.
            CustomerOrder customerOrder = customerOrderId.HasValue ? this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<CustomerOrder>().Get(customerOrderId.Value) : null;

            if (customerOrder != null)
            {
                // The comparison is exact and case-sensitive, so "quote" is not matched.
                if (customerOrder.Type == "Quote" || customerOrder.Type == "Job")
                {
                    return "Rfq";
                }
            }

            PricingSettings instance = this.DependencyLocator.GetInstance<PricingSettings>();
            // When there is no order, null is passed as the website override before Service is
            // read.
            instance.OverrideCurrentWebsite(customerOrder?.WebsiteId);
            return instance.Service;
        }
    }
}
