/*
 * Declares a single settable string Id for implementing entity types.
 */
namespace Jalnotec.PaymentGateway.Stripe.Service.Interfaces
{
    public interface IHasId
    {
        string Id { get; set; }
    }
}
