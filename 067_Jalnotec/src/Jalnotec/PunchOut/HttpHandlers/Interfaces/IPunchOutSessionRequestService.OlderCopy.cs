/*
 * Declares handling of a session request from query-string parameters and a host address,
 * returning a string.
 */
using System.Collections.Specialized;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSessionRequestService
    {
        string HandleSessionRequest(NameValueCollection queryStringParameters, string userHostAddress);
    }
}
