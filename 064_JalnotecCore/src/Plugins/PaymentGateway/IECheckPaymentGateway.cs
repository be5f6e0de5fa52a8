/*
 * Declares an ECheck gateway with a single SubmitTransaction. It uses the same parameter and
 * result namespaces as IPaymentGateway.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;

    public interface IECheckPaymentGateway : IDependency, IExtension
    {
        SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter);
    }
}
