/*
 * Handles setup request XML with the caller's IP and the domain, returning a string response.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSetupRequestService
    {
        string HandlePunchOutSetupRequest(string punchOutSetupRequestXml, string ipAddress, string currentDomain);
    }
}
