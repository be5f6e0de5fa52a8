/*
 * Declares two Payware Connect calls, one for an InitialTransaction and one for a
 * FollowingTransaction; each takes a TransactionType and an isLive flag and returns Response.
 */
namespace Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.Models;
    
    public interface IPaywareConnectClient : IDependency
    {
        Response CreateInitialTransaction(InitialTransaction initialTransaction, TransactionType transactionType, bool isLive);

        Response CreateFollowingTransaction(FollowingTransaction followingTransaction, TransactionType transactionType, bool isLive);
    }
}
