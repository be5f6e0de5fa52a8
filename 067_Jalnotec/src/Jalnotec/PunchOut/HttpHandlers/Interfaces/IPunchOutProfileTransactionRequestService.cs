/*
 * Handles a profile transaction from its XML, the caller's IP and the domain, answering with a
 * string.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutProfileTransactionRequestService
    {
        string HandleProfileTransactionRequest(string punchOutProfileTransactionXml, string ipAddress, string currentDomain);
    }
}
