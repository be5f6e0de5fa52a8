namespace Jalnotec.Tests.Admin
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.HelpLinks;
    using Moq;
    using Xunit;

    /// <summary>
    /// Help links: the admin screen's context goes to the help service as a query, and the links it
    /// lists come back and are cached under that query.
    /// </summary>
    public class HelpLinksTests
    {
        /// <summary>The program's service, pointed at a help service on this machine.</summary>
        private class LocalHelpLinkService : HelpLinkService
        {
            public LocalHelpLinkService(ICacheManager cacheManager, string url)
                : base(cacheManager)
            {
                HelpLinksUrl = url;
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void GetHelpLinks_AsksTheHelpServiceForTheScreen_AndCachesItsLinks()
        {
            var url = "http://127.0.0.1:" + FreePort() + "/help/";
            var cache = new Mock<ICacheManager>();
            string query = null;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                var served = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    query = context.Request.Url.Query;
                    var body = Encoding.UTF8.GetBytes("[{\"Name\":\"Orders help\",\"Url\":\"/help/orders\"}]");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                var links = new LocalHelpLinkService(cache.Object, url).GetHelpLinks("CustomerOrder", "orders", "data/orders/5", ViewTypeEnum.Detail, "lines", "5.1").ToList();
                served.Wait(TimeSpan.FromSeconds(10));

                Assert.Equal("Orders help", links.Single().Name);
                Assert.Equal("?entity=CustomerOrder&form=orders&url=data/orders/5&viewType=Detail&activeTab=lines&version=5.1", query);
                cache.Verify(o => o.Add(url + query, It.IsAny<object>(), null));
            }

            // With the service gone the screen gets no links, and nothing is cached.
            var none = new LocalHelpLinkService(new Mock<ICacheManager>(MockBehavior.Loose).Object, url).GetHelpLinks("CustomerOrder");
            Assert.Empty(none);
        }
    }
}
