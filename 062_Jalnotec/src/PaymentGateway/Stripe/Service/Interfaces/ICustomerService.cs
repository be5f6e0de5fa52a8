/*
 * Declares Stripe customer create, get and delete; get and delete take a customer id, and all
 * three return Customer.
 */
namespace Jalnotec.PaymentGateway.Stripe.Service.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.PaymentGateway.Stripe.Service.Entities;

    public interface ICustomerService : IService, IDependency
    {
        Customer Create(CustomerCreateOptions options);

        Customer Get(string customerId);

        Customer Delete(string customerId);
    }
}
