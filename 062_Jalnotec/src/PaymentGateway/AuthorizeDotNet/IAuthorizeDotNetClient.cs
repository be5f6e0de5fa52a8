namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;

    /// <summary>Sends the Authorize.Net XML API's requests and reads their answers.</summary>
    public interface IAuthorizeDotNetClient : IDependency
    {
        TResponse DoRequest<TRequest, TResponse>(TRequest request, TransactionType transactionType)
            where TRequest : ANetApiRequest
            where TResponse : ANetApiResponse;
    }
}
