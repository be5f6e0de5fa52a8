/*
 * Resolves a payment gateway by name from the dependency locator, where the name matches a
 * registration such as the DependencyName "Dummy".
 */
namespace Jalnotec.Plugins.PaymentGateways
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Interfaces.Dependency;

    public class PaymentGatewayFactory : IPaymentGatewayFactory, ISingletonLifetime
    {
        protected readonly IDependencyLocator DependencyLocator;

        public PaymentGatewayFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        /// <summary>
        /// No lookup result is cached, so each call asks the locator again.
        /// </summary>
        public IPaymentGateway GetPaymentGateway(string name)
        {
            return this.DependencyLocator.GetInstance<IPaymentGateway>(name);
        }
    }
}
