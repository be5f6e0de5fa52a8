/*
 * Declares handling of setup-request XML, an IP address and a domain, returning a string.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSetupRequestService
    {
        string HandlePunchOutSetupRequest( string punchOutSetupRequestXml, string ipAddress, string currentDomain );
    }
}
