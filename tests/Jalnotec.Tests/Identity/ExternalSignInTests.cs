/*
 * Runs a complete external sign-in in-process. The constructor stores a website and a local user,
 * starts an OpenID Connect provider process on a free port, waits for it to answer, and points
 * that website's OpenID Connect settings at it through a mocked settings provider; Dispose undoes
 * each of these steps. The test builds the token server into an OWIN pipeline and calls it with
 * hand-built environment dictionaries through Send, which keeps cookies between calls as a browser
 * would. AnswerOfProvider plays the user at the provider and returns the form to post back.
 */
namespace Jalnotec.Tests.Identity
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Security.Claims;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;
    using IdentityServer3.Core.Configuration;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Security;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Data.Entities;
    using Jalnotec.IdentityServer;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Jalnotec.IdentityServer.Startup;
    using Jalnotec.IdentityServer.SystemSettings;
    using Jalnotec.Tests.Common;
    using Jalnotec.Tests.Data;
    using Microsoft.AspNet.Identity;
    using Microsoft.AspNet.Identity.EntityFramework;
    using IdentityDbContext = Jalnotec.IdentityServer.AspNetIdentity.IdentityDbContext;
    using Microsoft.Owin;
    using Moq;
    using Microsoft.Owin.Builder;
    using Owin;
    using Xunit;
    using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

    /// <summary>
    /// The storefront's sign-in through an outside OpenID Connect provider (the stand-in
    /// stubs/OpenIdProvider), through the token server with the outside providers that the site's start
    /// joins to it (ConfigureIdentityServer), for a website
    /// whose OpenID Connect settings are enabled: the token server's authorize request goes to the
    /// provider, whose answer makes the token server's session of the user of that name, which the
    /// storefront's callback reads; a wrong password at the provider comes back refused.
    /// </summary>
    [Collection(nameof(SignInPipelineTests))]
    public class ExternalSignInTests : IDisposable
    {
        private const string Secret = "a-client-secret-of-at-least-32-bytes";

        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);
        private readonly string userName = "ann" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly IdentityUserManager manager;
        private readonly Website website;
        private readonly Process provider;
        private readonly string providerUrl;
        private readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

        public ExternalSignInTests()
        {
            // Constructed only for what its constructor does; the instance is dropped.
            new CertificateHelperTests();
            var unitOfWork = TestDatabase.UnitOfWork();
            // The key makes the domain unique, and the external provider's name is later built
            // from this domain.
            this.website = new Website { Name = "Sso " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Sso " + this.key } };
            unitOfWork.DataProvider.Insert(this.website);
            unitOfWork.Save();
            this.manager = new IdentityUserManager(new IdentityUserStore(IdentityDbContext.Create()), new Mock<StorefrontSecuritySettings>().Object);
            // The user exists in the token server's own store, and the provider process is started
            // with the same user name.
            Assert.True(this.manager.Create(new IdentityUser(this.userName) { Email = this.userName + "@example.com" }, "Secret#1").Succeeded);

            // Port 0 lets the system pick a free port, and the listener is stopped at once so the
            // provider can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            this.providerUrl = "http://127.0.0.1:" + port;
            var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "OpenIdProvider", "openid_provider.py");
            // The client id and secret given to the process match the mocked settings below;
            // UseShellExecute false starts the process directly.
            this.provider = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {port} --client shop:{Secret} --user {this.userName}:Secret1") { UseShellExecute = false });
            // Polls up to 50 times with 100 ms pauses, about five seconds. If the provider never
            // answers, setup carries on and the test fails at its first request to it.
            for (var tries = 0; tries < 50 && !this.ProviderAnswers(); tries++)
            {
                Thread.Sleep(100);
            }

            var settings = new Mock<OpenIdConnectSsoSettings>();
            settings.SetupGet(s => s.Enabled).Returns(true);
            settings.SetupGet(s => s.UseOnStorefront).Returns(true);
            settings.SetupGet(s => s.Caption).Returns("Company sign-in");
            settings.SetupGet(s => s.ClientId).Returns("shop");
            settings.SetupGet(s => s.ClientSecret).Returns(Secret);
            settings.SetupGet(s => s.Authority).Returns(this.providerUrl);
            settings.SetupGet(s => s.RequireNonce).Returns(true);
            // DefaultValue.Mock makes other settings groups come back as mocks rather than null,
            // and only this website's Id maps to the settings above. Current is process-wide,
            // which is why Dispose resets it.
            var groups = new Mock<SettingsGroupProvider> { DefaultValue = DefaultValue.Mock };
            groups.Setup(p => p.Get<OpenIdConnectSsoSettings>(this.website.Id)).Returns(settings.Object);
            SettingsGroupProvider.Current = groups.Object;
        }

        public void Dispose()
        {
            SettingsGroupProvider.ResetToDefault();
            // The options sit in a static dictionary keyed by provider name, so they are cleared
            // for later tests.
            ConfigureIdentityServer.OpenIdConnectAuthenticationOptions.Clear();
            this.manager.Delete(this.manager.FindByName(this.userName));
            this.manager.Dispose();
            this.provider.Kill();
            this.provider.Dispose();
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.DataProvider.Delete(unitOfWork.GetRepository<Website>().Get(this.website.Id));
            unitOfWork.Save();
        }

        [Fact]
        public async Task TheProvidersUser_ComesBackWithTheTokenServersSession_AndAWrongPasswordComesBackRefused()
        {
            // The token server as the start sets it up (which runs once a process, for TestTokenServer).
            var factory = new IdentityServerServiceFactory().UseInMemoryClients(Clients.Get()).UseInMemoryScopes(Scopes.Get());
            factory.ConfigureUserService(ConnectionStringProvider.Current.ConnectionStringName);
            var app = TestTokenServer.NewAppBuilder();
            ClaimsIdentity session = null;
            // A last middleware after the token server reads the identity of the idsrv cookie into
            // session. It runs only for requests the earlier middleware passes on, such as the
            // final plain GET of the callback.
            app.Map("/identity", identityServer => identityServer.UseIdentityServer(new IdentityServerOptions
            {
                IssuerUri = IdentityServerUrlProvider.GetIdentityServerUrl(),
                SigningCertificate = Certificate.Get(),
                Factory = factory,
                AuthenticationOptions = new AuthenticationOptions { IdentityProviders = ConfigureIdentityServer.IdentityProviders }
            }).Use(async (context, next) => session = (await context.Authentication.AuthenticateAsync("idsrv"))?.Identity));
            // Built into an AppFunc so that requests are plain OWIN dictionaries, with no server
            // or network between the test and the pipeline.
            var pipeline = (AppFunc)app.Build(typeof(AppFunc));
            // The provider's name wraps the website's domain; for example, domain k.example gives
            // OpenIdConnect.k.example.externalcallback.
            var idp = "OpenIdConnect." + this.website.DomainName + ".externalcallback";
            // acr_values names that provider for this request, and the redirect goes to the token
            // server's own callback path.
            var authorize = "/identity/connect/authorize?client_id=ext&scope=iscapi%20openid&response_type=id_token%20token&nonce=n1"
                            + "&redirect_uri=" + Uri.EscapeDataString(IdentityServerUrlProvider.GetIdentityServerUrl() + "/externalcallback") + "&acr_values=" + Uri.EscapeDataString("idp:" + idp);

            // By now this website's provider options are registered under its name, with the
            // caption from the mocked settings.
            Assert.Equal("Company sign-in", ConfigureIdentityServer.OpenIdConnectAuthenticationOptions[idp].Caption);
            var signIn = await this.Send(pipeline, "GET", authorize);
            Assert.Equal(302, signIn.Item1);
            // The first authorize is redirected to the provider's authorize endpoint, whose query
            // AnswerOfProvider reuses.
            Assert.StartsWith(this.providerUrl + "/authorize?", signIn.Item2);

            var refused = await this.Send(pipeline, "POST", "/identity/externalcallback", await this.AnswerOfProvider(signIn.Item2, "wrong"));
            // A wrong password leads to 403, and no external sign-in cookie is left in the jar.
            Assert.Equal(403, refused.Item1);
            Assert.False(this.cookies.ContainsKey(".AspNet.idsrv.external"));

            var answered = await this.Send(pipeline, "POST", "/identity/externalcallback", await this.AnswerOfProvider(signIn.Item2, "Secret1"));
            Assert.Equal(302, answered.Item1);
            // Once accepted, the callback sends the browser back to the exact authorize URL it
            // started from.
            Assert.Equal(authorize, answered.Item2);
            var tokens = await this.Send(pipeline, "GET", authorize);
            // With the cookies now held, the same authorize request issues tokens in the fragment
            // of its redirect.
            Assert.StartsWith(IdentityServerUrlProvider.GetIdentityServerUrl() + "/externalcallback#id_token=", tokens.Item2);

            // The storefront's callback reads the token server's session.
            await this.Send(pipeline, "GET", "/identity/externalcallback");
            // The session's name is the local user name, and its idp claim names the external
            // provider.
            Assert.Equal(this.userName, session.Name);
            Assert.Equal(idp, session.FindFirst("idp").Value);
        }

        /// <summary>The provider's page signs the user in with the password; its answer is the form it posts back.</summary>
        private async Task<string> AnswerOfProvider(string signInUrl, string password)
        {
            using (var client = new HttpClient())
            {
                // Every parameter of the provider's authorize URL goes into the form, followed by
                // the user name, the password and the sign-in action.
                var query = HttpUtility.ParseQueryString(new Uri(signInUrl).Query);
                var form = query.AllKeys.ToDictionary(k => k, k => query[k]);
                form["username"] = this.userName;
                form["password"] = password;
                form["action"] = "signin";
                // Posts to the URL without its query, the part before the '?'; the page that comes
                // back carries the form to post back.
                var page = await (await client.PostAsync(signInUrl.Substring(0, signInUrl.IndexOf('?')), new FormUrlEncodedContent(form))).Content.ReadAsStringAsync();
                // Takes each input's name and value in page order, HTML-decodes the value and then
                // URL-escapes it, so a&amp;b becomes a&b and then a%26b. The pairs are joined with
                // & into a form body, and names go in unescaped.
                return string.Join("&", Regex.Matches(page, "name=\"([^\"]+)\" value=\"([^\"]*)\"").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value + "=" + Uri.EscapeDataString(HttpUtility.HtmlDecode(m.Groups[2].Value))));
            }
        }

        private bool ProviderAnswers()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // Errors surface from .Result as an AggregateException, which counts as the
                    // provider not answering yet.
                    return client.GetAsync(this.providerUrl + "/.well-known/openid-configuration").Result.IsSuccessStatusCode;
                }
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        /// <summary>A request through the pipeline with the cookies so far; its status and Location, and the cookies it sets kept.</summary>
        private async Task<Tuple<int, string>> Send(AppFunc pipeline, string method, string pathAndQuery, string form = null)
        {
            var environment = this.Environment(method, pathAndQuery, form, new Mock<HttpContextBase>());
            await pipeline(environment);
            var headers = (IDictionary<string, string[]>)environment["owin.ResponseHeaders"];
            // Each Set-Cookie header is folded into the jar so that the next request sends it.
            foreach (var cookie in headers.TryGetValue("Set-Cookie", out var setCookies) ? setCookies : new string[0])
            {
                // The part before the first ';' is split at the first '=' only, so a value that
                // contains '=' stays whole; for example, a=b=c keeps b=c.
                var pair = cookie.Split(';')[0].Split(new[] { '=' }, 2);
                // An empty value or an expiry in 1970 marks a cleared cookie, so it is removed
                // from the jar; otherwise the newest value replaces the old one.
                if (pair[1].Length == 0 || cookie.Contains("1970"))
                {
                    this.cookies.Remove(pair[0]);
                }
                else
                {
                    this.cookies[pair[0]] = pair[1];
                }
            }

            // Returns the status the pipeline set, or 200 if nothing set it, and the first
            // Location header, or null.
            return Tuple.Create((int)environment["owin.ResponseStatusCode"], headers.TryGetValue("Location", out var location) ? location[0] : null);
        }

        private Dictionary<string, object> Environment(string method, string pathAndQuery, string form, Mock<HttpContextBase> httpContext)
        {
            var headers = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            if (this.cookies.Any())
            {
                // All cookies go in one Cookie header, for example a=1; b=2.
                headers["Cookie"] = new[] { string.Join("; ", this.cookies.Select(c => c.Key + "=" + c.Value)) };
            }

            if (form != null)
            {
                // Only form posts declare a content type, so form-reading middleware parses the
                // body as URL-encoded.
                headers["Content-Type"] = new[] { "application/x-www-form-urlencoded" };
            }

            // Splits at the first '?' only, so the path never holds one and a request with no '?'
            // gets an empty query.
            var parts = pathAndQuery.Split(new[] { '?' }, 2);
            // The response headers are case-insensitive like the request's.
            // server.OnSendingHeaders takes each callback and does nothing with it, and the
            // HttpContextBase key carries the mock for middleware that looks for a System.Web
            // context.
            return new Dictionary<string, object>
            {
                ["owin.RequestMethod"] = method,
                ["owin.RequestScheme"] = "http",
                ["owin.RequestPathBase"] = string.Empty,
                ["owin.RequestPath"] = parts[0],
                ["owin.RequestQueryString"] = parts.Length > 1 ? parts[1] : string.Empty,
                ["owin.RequestHeaders"] = headers,
                ["owin.RequestBody"] = new MemoryStream(Encoding.UTF8.GetBytes(form ?? string.Empty)),
                ["owin.ResponseStatusCode"] = 200,
                ["owin.ResponseHeaders"] = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase),
                ["owin.ResponseBody"] = new MemoryStream(),
                ["owin.CallCancelled"] = CancellationToken.None,
                ["server.OnSendingHeaders"] = new Action<Action<object>, object>((callback, state) => { }),
                ["System.Web.HttpContextBase"] = httpContext.Object
            };
        }
    }
}
