/*
 * Computes the HMAC string for a REST PayeezyRequest from the URL, key, secret, token, timestamp
 * and nonce it is given.
 */
namespace Jalnotec.PaymentGateway.Payeezy
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Dto;
    
    public interface IHmacService : IDependency
    {
        string GetHmacForTransaction(PayeezyRequest request, string apiUrl, string apiKey, string apiSecret, string token, string currentTimeStamp, string nonce);
    }
}
