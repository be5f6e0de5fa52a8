/*
 * Chooses an IPayeezyClient by dependency name through the locator: "Soap" when the SOAP web
 * service is requested, otherwise "Rest". Each client must be registered under the matching name,
 * as the SOAP client's DependencyName attribute is.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions
{
    public sealed class PayeezyClientFactory : IPayeezyClientFactory, IDependency
    {
        private readonly IDependencyLocator dependencyLocator;
        
        public PayeezyClientFactory(IDependencyLocator dependencyLocator)
        {
            this.dependencyLocator = dependencyLocator;
        }

        public IPayeezyClient GetPayeezyClient(bool useSoapWebService)
        {
            string dependencyName = useSoapWebService ? "Soap" : "Rest";
         
            return dependencyLocator.GetInstance<IPayeezyClient>(dependencyName);
        }
    }
}
