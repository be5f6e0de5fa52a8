/*
 * Handles order message XML with the caller's IP and domain, returning the response text.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutOrderRequestService
    {
        string HandlePunchOutOrderMessage(string xmlRequest, string ipAddress, string currentDomain);
    }
}
