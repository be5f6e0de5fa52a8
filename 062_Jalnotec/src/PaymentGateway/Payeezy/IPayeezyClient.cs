/*
 * Declares one call that turns a SubmitTransactionParameter into an IPayeezyResponse.
 */
namespace Jalnotec.PaymentGateway.Payeezy
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    
    public interface IPayeezyClient : IDependency
    {
        IPayeezyResponse DoRequest(SubmitTransactionParameter parameter);
    }
}
