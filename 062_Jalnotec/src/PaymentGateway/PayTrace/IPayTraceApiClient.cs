/*
 * Declares the PayTrace client with an async and a sync form of each call: getting an OAuth token
 * and sending an IApiRequest for a TransactionType. Both token methods default reuse to true.
 */
namespace Jalnotec.PaymentGateway.PayTrace
{
    using System.Threading.Tasks;
    using System.Threading;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using PaymentGateway.PayTrace.Models;

    public interface IPayTraceApiClient : IDependency
    {
        Task<string> GetOAuthTokenAsync(CancellationToken cancellationToken, bool reuse = true);

        string GetOAuthToken(bool reuse = true);

        Task<PayTraceResponse> SendAsync(IApiRequest apiRequest, TransactionType transactionType, CancellationToken cancellationToken);

        PayTraceResponse Send(IApiRequest apiRequest, TransactionType transactionType);
    }
}
