/*
 * Handles an order message from its XML, the caller's IP and the domain, returning a string.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutOrderRequestService
    {
        string HandlePunchOutOrderMessage(string xmlRequest, string ipAddress, string currentDomain);
    }
}
