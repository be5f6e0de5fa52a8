/*
 * Carries three optional strings, a device type from the query string, a device type from a
 * cookie, and the user agent, each left null when not given.
 */
using Jalnotec.Common.Extensions;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetDeviceTypeParameter
    {
        public GetDeviceTypeParameter(string queryStringDeviceType = null, string cookieDeviceType = null, string userAgent = null)
        {
            QueryStringDeviceType = queryStringDeviceType;
            CookieDeviceType = cookieDeviceType;
            UserAgent = userAgent;
        }

        public string QueryStringDeviceType { get; set; }

        public string CookieDeviceType { get; set; }

        public string UserAgent { get; set; }
    }
}
