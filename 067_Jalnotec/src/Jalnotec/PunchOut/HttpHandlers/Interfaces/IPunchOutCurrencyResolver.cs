/*
 * Resolves currency from an order request and a customer order, returning nothing.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutCurrencyResolver
    {
        void ResolveCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder);
    }
}
