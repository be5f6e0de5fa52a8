/*
 * Returns copies of a Uri with one query parameter set or the scheme changed. Both reject a null
 * uri and a blank key or scheme.
 */
namespace Jalnotec.Core.Extensions
{
    using System;
    using System.Web;
    using Jalnotec.Common;

    public static class UriExtensions
    {
        public static Uri SetQueryStringParameter(this Uri uri, string key, string? value)
        {
            if (uri == null)
            {
                throw (new ArgumentNullException(nameof(uri)));
            }

            if (key.IsBlank())
            {
                throw (new ArgumentException("key should not be null or empty", nameof(key)));
            }

            var uriBuilder = new UriBuilder(uri);
            var queryString = HttpUtility.ParseQueryString(uriBuilder.Query);
            // Replaces an existing value for the key rather than adding a second one; ToString
            // re-encodes the whole query.
            queryString[key] = value;
            uriBuilder.Query = queryString.ToString();
            return uriBuilder.Uri;
        }

        public static Uri SetScheme(this Uri uri, string scheme)
        {
            if (uri == null)
            {
                throw (new ArgumentNullException(nameof(uri)));
            }

            if (scheme.IsBlank())
            {
                throw (new ArgumentException("scheme should not be null or empty", nameof(scheme)));
            }

            var uriBuilder = new UriBuilder(uri)
            {
                Scheme = scheme,
                Port = uri.IsDefaultPort ? -1 : uri.Port
            };

            return uriBuilder.Uri;
        }
    }
}
