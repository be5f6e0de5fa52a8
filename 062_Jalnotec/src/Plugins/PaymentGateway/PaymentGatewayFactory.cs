/*
 * Turns a gateway name into an IPaymentGateway by asking the service locator, given once through
 * the constructor, for the instance registered under that name.
 */
using System.Diagnostics.CodeAnalysis;
using Jalnotec.Core.Interfaces.Plugins.PaymentGateway;
using Jalnotec.Core.Interfaces.Dependency;
using Microsoft.Practices.ServiceLocation;

namespace Jalnotec.Plugins.PaymentGateway
{
    /// <summary>
    /// Resolves the payment gateway provider by name
    /// </summary>
    public class PaymentGatewayFactory : IPaymentGatewayFactory, ISingletonLifetime
    {
        [SuppressMessage("ReSharper", "MemberCanBePrivate.Global", Justification = "Code Generation requirement")]
        protected readonly IServiceLocator ServiceLocator;

        public PaymentGatewayFactory(IServiceLocator serviceLocator)
        {
            this.ServiceLocator = serviceLocator;
        }

        /// <summary>
        /// Nothing is validated or cached here, so every call is a fresh lookup, and an unknown or
        /// null name is left to the locator to handle.
        /// </summary>
        public IPaymentGateway GetPaymentGateway(string name)
        {
            return this.ServiceLocator.GetInstance<IPaymentGateway>(name);
        }
    }
}
