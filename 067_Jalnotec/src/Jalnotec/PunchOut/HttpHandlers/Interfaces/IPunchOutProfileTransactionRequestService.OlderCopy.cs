/*
 * Handles profile transaction XML with the caller's IP and domain, returning the response as a
 * string.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutProfileTransactionRequestService
    {
        string HandleProfileTransactionRequest(string punchOutProfileTransactionXml, string ipAddress, string currentDomain);
    }
}
