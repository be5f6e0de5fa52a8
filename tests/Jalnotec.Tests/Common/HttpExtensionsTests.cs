/*
 * Checks how ActualUrl rebuilds the URL the client used, from proxy headers or a forced scheme.
 */
namespace Jalnotec.Tests.Common
{
    using System;
    using System.Collections.Specialized;
    using Jalnotec.Common.Extensions;
    using Xunit;

    public class HttpExtensionsTests
    {
        [Fact]
        public void ActualUrl_TakesSchemeAndHostFromTheProxyHeaders()
        {
            var url = new Uri("http://10.0.0.5:8080/catalog/item?x=1");
            var headers = new NameValueCollection
            {
                { "X-Forwarded-Proto", "https" },
                { "X-Forwarded-Host", "shop.example.com, internal.proxy" }
            };

            // Only the first host of the comma list is used, and the path and query are kept.
            // Backend port 8080 is dropped because the forwarded host names no port.
            Assert.Equal("https://shop.example.com/catalog/item?x=1", headers.ActualUrl(url, false).AbsoluteUri);
            headers["X-Forwarded-Host"] = "shop.example.com:8443";
            // A port in the forwarded host is carried into the URL.
            Assert.Equal("https://shop.example.com:8443/catalog/item?x=1", headers.ActualUrl(url, false).AbsoluteUri);
        }

        [Fact]
        public void ActualUrl_WithoutProxyHeaders_KeepsTheRequestUrl()
        {
            var url = new Uri("http://shop.example.com:8080/a");

            Assert.Equal(url, new NameValueCollection().ActualUrl(url, false));
            // With no headers, passing true switches the scheme to https and drops port 8080. This
            // overload takes a header lookup function instead of a collection.
            Assert.Equal("https://shop.example.com/a", HttpRequestBaseExtensions.ActualUrl(name => null, url, true).AbsoluteUri);
        }
    }
}
