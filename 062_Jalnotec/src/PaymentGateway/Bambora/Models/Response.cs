/*
 * Empty abstract base shared by PaymentResponse and ErrorResponse.
 */
namespace Jalnotec.PaymentGateway.Bambora.Models
{
    public abstract class Response
    {
    }
}
