/*
 * Returns an IPayeezyClient chosen by the useSoapWebService flag.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPayeezyClientFactory : IDependency
    {
        IPayeezyClient GetPayeezyClient(bool useSoapWebService);
    }
}
