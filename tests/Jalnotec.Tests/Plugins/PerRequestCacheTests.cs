namespace Jalnotec.Tests.Plugins
{
    using System.IO;
    using System.Web;
    using Jalnotec.Plugins.Caching;
    using Xunit;

    /// <summary>
    /// The per-request cache in a request: a key the request has not set reads as its type's default
    /// (the content search reads a flag so), a set one as its value.
    /// </summary>
    public class PerRequestCacheTests
    {
        [Fact]
        public void InARequest_AnUnsetKeyIsTheTypesDefault_ASetOneItsValue()
        {
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, "http://localhost/", string.Empty), new HttpResponse(new StringWriter()));
            try
            {
                var cache = new PerRequestCacheManager();
                Assert.False(cache.Get<bool>("ReturnWebsitePagesBasedOnSearchScore"));
                cache.Add("ReturnWebsitePagesBasedOnSearchScore", true);
                Assert.True(cache.Get<bool>("ReturnWebsitePagesBasedOnSearchScore"));
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
