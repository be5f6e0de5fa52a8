/*
 * Picks the real-time order submit implementation by the name configured in OrderSubmitSettings
 * and resolves it through the dependency locator. When an order number is given, the overload
 * first looks up that order and switches the settings to the order's website. The implementation
 * is then chosen by that website's setting.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.SystemSetting.Groups.Integration;
using Jalnotec.Data.Entities;
using System.Linq;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Plugins.Cart
{
    public class RealTimeOrderSubmitServiceFactory : IRealTimeOrderSubmitServiceFactory, ISingletonLifetime
    {
        protected readonly IDependencyLocator DependencyLocator;
        /// <summary>
        /// This settings object is changed by the order-number overload, and the change affects
        /// later reads of it through this singleton.
        /// </summary>
        protected readonly OrderSubmitSettings OrderSubmitSettings;

        public RealTimeOrderSubmitServiceFactory(IDependencyLocator dependencyLocator, OrderSubmitSettings orderSubmitSettings)
        {
            this.DependencyLocator = dependencyLocator;
            this.OrderSubmitSettings = orderSubmitSettings;
        }

        public IRealTimeOrderSubmitService GetRealTimeOrderSubmitService()
        {
            return this.DependencyLocator.GetInstance<IRealTimeOrderSubmitService>(this.OrderSubmitSettings.RealTimeOrderSubmitService);
        }

        public IRealTimeOrderSubmitService GetRealTimeOrderSubmitService(SubmitRealTimeOrderParameter parameter)
        {
            if (parameter.OrderNumber.IsNotBlank())
            {
                // If no order matches, customerOrder is null, and null is passed as the website
                // override.
                CustomerOrder customerOrder = this.DependencyLocator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<CustomerOrder>().GetTable().FirstOrDefault(o => o.OrderNumber == parameter.OrderNumber);
                this.OrderSubmitSettings.OverrideCurrentWebsite(customerOrder?.WebsiteId);
            }

            // The override has to come first, because this call reads RealTimeOrderSubmitService
            // from the settings.
            return this.GetRealTimeOrderSubmitService();
        }
    }
}
