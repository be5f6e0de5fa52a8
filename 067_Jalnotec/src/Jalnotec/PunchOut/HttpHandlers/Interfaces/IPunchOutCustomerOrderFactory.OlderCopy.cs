/*
 * Builds CustomerOrder entities, either from a user profile, web site and punch-out session (the
 * setup service uses this one) or from an order request, plus OrderLine entities from request
 * items.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using Jalnotec.Data.Entities;

    public interface IPunchOutCustomerOrderFactory
    {
        CustomerOrder CreateCustomerOrder(UserProfile userProfile, WebSite webSite, PunchOutSession punchOutSession);
        CustomerOrder CreateCustomerOrder(WebSite webSite, PunchOutOrderRequest punchOutOrderRequest);
        OrderLine CreateOrderLine(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut);
    }
}
