/*
 * Resolves an eCheck payment gateway by name through the dependency locator. The name goes to the
 * locator's named lookup unchanged, and the factory keeps no state of its own.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;

namespace Jalnotec.Plugins.PaymentGateways
{
    public class ECheckPaymentGatewayFactory : IECheckPaymentGatewayFactory, ISingletonLifetime
    {
        protected readonly IDependencyLocator DependencyLocator;

        public ECheckPaymentGatewayFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public IECheckPaymentGateway GetPaymentGateway(string name)
        {
            return this.DependencyLocator.GetInstance<IECheckPaymentGateway>(name);
        }
    }
}
