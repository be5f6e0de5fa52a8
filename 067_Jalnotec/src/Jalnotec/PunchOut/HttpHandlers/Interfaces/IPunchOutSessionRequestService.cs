/*
 * Handles a session request from query-string parameters and the client host address, returning a
 * string.
 */
using System.Collections.Specialized;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSessionRequestService
    {
        string HandleSessionRequest(NameValueCollection queryStringParameters, string userHostAddress);
    }
}
