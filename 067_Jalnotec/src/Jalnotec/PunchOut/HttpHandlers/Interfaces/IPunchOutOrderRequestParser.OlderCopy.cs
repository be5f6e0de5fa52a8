/*
 * Fills a PunchOutOrderRequest from order message XML text and the current domain, returning a
 * request.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using Jalnotec.Data.Entities;

    public interface IPunchOutOrderRequestParser
    {
        PunchOutOrderRequest CreatePunchOutOrderMessageFromXml(PunchOutOrderRequest orderRequest, string punchOutOrderMessage, string currentDomain);
    }
}
