/*
 * Members the API client reads and sets on a request before sending it.
 */
namespace Jalnotec.PaymentGateway.PayTrace.Models
{
    public interface IApiRequest
    {
        string IntegratorId { get; set; }

        string AuthToken { get; set; }

        string Endpoint { get; set; }
    }
}
