/*
 * Creates customer orders either from a user profile, a website and a punch-out session or from a
 * website and an order request, and turns one request item into an order line.
 */
using Jalnotec.Core.Interfaces.Extensions;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutCustomerOrderFactory
    {
        CustomerOrder CreateCustomerOrder(UserProfile userProfile, Website webSite, PunchOutSession punchOutSession);

        CustomerOrder CreateCustomerOrder(IWebsite website, PunchOutOrderRequest punchOutOrderRequest);

        OrderLine CreateOrderLine(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut);
    }
}
