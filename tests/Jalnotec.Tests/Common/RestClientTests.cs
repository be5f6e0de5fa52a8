/*
 * Checks that RestClient sends its verb and its raw header lines, and that it accepts only a 200
 * response. A TcpListener bound to port 0 gets a free loopback port, then an HttpListener on that
 * port serves a background task. The task answers exactly two requests, echoing the method and the
 * X-HTTP-Method-Override header in the body. It returns 200 for /ok and 202 for any other path, so
 * the first call reads the body and the second must fail.
 */
namespace Jalnotec.Tests.Common
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using Jalnotec.Common.HttpUtilities;
    using Xunit;

    public class RestClientTests
    {
        [Fact]
        public void MakeRequest_SendsVerbAndHeaderLines_AndOnlyAcceptsOk()
        {
            // Port 0 lets the system pick an unused port; the listener is stopped again only so
            // HttpListener can bind the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add($"http://127.0.0.1:{port}/");
                server.Start();
                var answer = Task.Run(() =>
                {
                    // Exactly two requests are served, one for each MakeRequest call below.
                    for (var i = 0; i < 2; i++)
                    {
                        var context = server.GetContext();
                        var body = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.Headers["X-HTTP-Method-Override"]);
                        // Any path other than /ok gets 202, which is a success code but not 200.
                        context.Response.StatusCode = context.Request.Url.AbsolutePath == "/ok" ? 200 : 202;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var result = new RestClient($"http://127.0.0.1:{port}/ok", HttpVerb.POST) { ContentType = "text/xml", Headers = "X-HTTP-Method-Override: GET" }.MakeRequest();

                Assert.Equal("POST GET", result);
                // Although 202 is a success status, MakeRequest must throw ApplicationException,
                // so any status other than 200 counts as failure.
                Assert.Throws<ApplicationException>(() => new RestClient($"http://127.0.0.1:{port}/accepted").MakeRequest());
                // The wait has a time limit so a server task that never finishes cannot hang the
                // test run.
                answer.Wait(TimeSpan.FromSeconds(10));
            }
        }
    }
}
