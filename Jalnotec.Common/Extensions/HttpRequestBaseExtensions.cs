namespace Jalnotec.Common.Extensions
{
    using System;
    using System.Collections.Specialized;
    using System.Web;

    public static class HttpRequestBaseExtensions
    {
        /// <summary>
        /// The URL as the client asked for it: behind a proxy, the X-Forwarded-Proto and
        /// X-Forwarded-Host headers give the scheme and host; without them the request's own URL
        /// stands, on https when the connection is secure.
        /// </summary>
        public static Uri ActualUrl(Func<string, string> getHeader, Uri url, bool isSecure)
        {
            var builder = new UriBuilder(url);

            var scheme = FirstValue(getHeader("X-Forwarded-Proto"));
            if (scheme.IsBlank())
            {
                scheme = isSecure ? Uri.UriSchemeHttps : url.Scheme;
            }

            if (!scheme.EqualsIgnoreCase(builder.Scheme))
            {
                builder.Scheme = scheme.ToLowerInvariant();
                builder.Port = -1;
            }

            var host = FirstValue(getHeader("X-Forwarded-Host"));
            if (host.IsNotBlank())
            {
                var hostAndPort = host.Split(':');
                builder.Host = hostAndPort[0];
                builder.Port = hostAndPort.Length > 1 ? int.Parse(hostAndPort[1]) : -1;
            }

            return builder.Uri;
        }

        public static Uri ActualUrl(this NameValueCollection headers, Uri url, bool isSecure)
        {
            return ActualUrl(name => headers[name], url, isSecure);
        }

        public static Uri ActualUrl(this HttpRequestBase request)
        {
            return request.Headers.ActualUrl(request.Url, request.IsSecureConnection);
        }

        public static Uri ActualUrl(this HttpRequest request)
        {
            return new HttpRequestWrapper(request).ActualUrl();
        }

        /// <summary>
        /// The request's own URL, or null when there is no request or it has none.
        /// </summary>
        public static Uri Url(this HttpRequestBase request)
        {
            return request?.Url;
        }

        /// <summary>
        /// The query string value as a number, or defaultValue when it is missing or not a whole
        /// number.
        /// </summary>
        public static int ParseIntFromQueryString(this HttpRequestBase request, string key, int defaultValue)
        {
            return int.TryParse(request.QueryString[key], out var value) ? value : defaultValue;
        }

        /// <summary>
        /// The caller's address. When the named header (such as X-Forwarded-For) is present it
        /// is used instead of the connection's address, so a proxy's address is not taken for
        /// the client's; firstAddressOnly keeps only its first entry, the original client.
        /// </summary>
        public static string ClientIp(this HttpRequestBase request, string headerName = null, bool firstAddressOnly = false)
        {
            var forwarded = headerName.IsBlank() ? null : request.Headers[headerName];
            if (forwarded.IsBlank())
            {
                return request.UserHostAddress;
            }

            return firstAddressOnly ? FirstValue(forwarded) : forwarded;
        }

        public static string ClientIp(this HttpRequest request, string headerName = null, bool firstAddressOnly = false)
        {
            return new HttpRequestWrapper(request).ClientIp(headerName, firstAddressOnly);
        }

        /// <summary>
        /// Proxies append to these headers, so the first comma-separated entry is the one the
        /// client's side set.
        /// </summary>
        private static string FirstValue(string headerValue)
        {
            return headerValue?.Split(',')[0].Trim();
        }
    }
}
