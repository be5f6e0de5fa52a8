/*
 * Checks that WebApiClientSession signs in with a password grant at the site's
 * /identity/connect/token endpoint and then sends the bearer token on its client. A local
 * HttpListener on a free port answers two posts. It returns 200 with an access token only when the
 * path and all three form fields match, and 400 otherwise. One session uses the wrong password and
 * one the right one, so both outcomes are checked in turn.
 */
namespace Jalnotec.Tests.Common
{
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading.Tasks;
	using Jalnotec.Common;
	using Xunit;

	public class WebApiClientSessionTests
	{
		[Fact]
		public async Task AuthenticateClient_SignsInAtTheSiteTokenEndpoint_AndSendsTheBearerToken()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var site = "http://127.0.0.1:" + port + "/";

			using (var server = new HttpListener())
			{
				server.Prefixes.Add(site);
				server.Start();
				var serving = Task.Run(() =>
				{
					// Two requests are served: the refused sign-in first, then the accepted one.
					for (var i = 0; i < 2; i++)
					{
						var context = server.GetContext();
						var form = new StreamReader(context.Request.InputStream).ReadToEnd();
						// Both the path and the grant type, user name and password in the form
						// body must match for the token to be issued.
						var accepted = context.Request.Url.AbsolutePath == "/identity/connect/token"
							&& form.Contains("grant_type=password") && form.Contains("username=admin") && form.Contains("password=right");
						context.Response.StatusCode = accepted ? 200 : 400;
						var body = Encoding.UTF8.GetBytes(accepted ? "{\"access_token\":\"token-1\"}" : "{\"error\":\"invalid_grant\"}");
						context.Response.OutputStream.Write(body, 0, body.Length);
						context.Response.Close();
					}
				});

				var refused = new WebApiClientSession(site, false, string.Empty, 0, null, null);
				Assert.False(refused.AuthenticateClient("admin", "wrong"));
				// A refused sign-in leaves the client with no Authorization header.
				Assert.Null(refused.GetClient().DefaultRequestHeaders.Authorization);

				var session = new WebApiClientSession(site, false, string.Empty, 0, null, null);
				Assert.True(session.AuthenticateClient("admin", "right"));
				Assert.Equal("Bearer token-1", session.GetClient().DefaultRequestHeaders.Authorization.ToString());
				// Awaiting the server task makes any exception it threw fail the test.
				await serving;
			}
		}
	}
}
