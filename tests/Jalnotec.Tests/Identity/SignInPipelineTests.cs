/*
 * Sends requests through the OWIN pipeline that TestTokenServer builds, using hand-built OWIN
 * environment dictionaries instead of a web server. The constructor replaces the static
 * SettingsGroupProvider.Current with a mock. That mock's storefront security settings also feed a
 * user manager, which creates a fresh user; Dispose restores the default provider and deletes the
 * user. The test posts a password grant to the token endpoint, then sends GETs with the resulting
 * bearer token, with no token and with a corrupted one. After each GET it reads the principal the
 * pipeline left on a mocked HttpContextBase.
 */
namespace Jalnotec.Tests.Identity
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Claims;
    using System.Security.Principal;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Microsoft.AspNet.Identity;
    using Microsoft.AspNet.Identity.EntityFramework;
    using IdentityDbContext = Jalnotec.IdentityServer.AspNetIdentity.IdentityDbContext;
    using Moq;
    using Newtonsoft.Json.Linq;
    using Xunit;

    /// <summary>
    /// The tests replace the process-wide SettingsGroupProvider.Current, so this collection never
    /// runs in parallel with other collections.
    /// </summary>
    [CollectionDefinition(nameof(SignInPipelineTests), DisableParallelization = true)]
    public class SignInPipelineCollection
    {
    }

    /// <summary>Requests through the OWIN pipeline that the site's start builds, against the test database.</summary>
    [Collection(nameof(SignInPipelineTests))]
    public class SignInPipelineTests : IDisposable
    {
        private readonly string userName = "ann" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly IdentityUserManager manager;

        public SignInPipelineTests()
        {
            // The storefront's security settings, which the token server's user manager reads.
            var settings = new Mock<StorefrontSecuritySettings>();
            // SetupGet on a class mock needs overridable properties, and any property not set up
            // returns Moq's default. Only the eight-character minimum and lockout after five
            // failures are configured.
            settings.SetupGet(s => s.PasswordMinimumRequiredLength).Returns(8);
            settings.SetupGet(s => s.LockoutEnabled).Returns(true);
            settings.SetupGet(s => s.MaxFailedAttemptsBeforeLockout).Returns(5);
            // Other groups (the OpenID Connect sign-in's, read at the token server's start) as their defaults.
            var provider = new Mock<SettingsGroupProvider> { DefaultValue = DefaultValue.Mock };
            // It.IsAny<Guid?>() matches any id, null included, so every lookup of this group
            // returns the same settings object the user manager uses.
            provider.Setup(p => p.Get<StorefrontSecuritySettings>(It.IsAny<Guid?>())).Returns(settings.Object);
            SettingsGroupProvider.Current = provider.Object;
            this.manager = new IdentityUserManager(new IdentityUserStore(IdentityDbContext.Create()), settings.Object);
            Assert.True(this.manager.Create(new IdentityUser(this.userName) { Email = this.userName + "@example.com" }, "Secret#1").Succeeded);
        }

        public void Dispose()
        {
            SettingsGroupProvider.ResetToDefault();
            this.manager.Delete(this.manager.FindByName(this.userName));
            this.manager.Dispose();
        }

        [Fact]
        public async Task TokenFromTheEndpoint_MakesLaterRequestsRunAsTheUser()
        {
            // %23 is the URL encoding of '#', so the form carries the password Secret#1 that the
            // constructor set.
            var token = await this.Post("/identity/connect/token", $"grant_type=password&username={this.userName}&password=Secret%231&scope=iscapi", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("braretia:<api-client-secret>")));
            Assert.Equal(200, token.Item1);
            var accessToken = (string)JObject.Parse(token.Item2)["access_token"];

            var signedIn = await Get("/api/v1/sessions/current", "Bearer " + accessToken);
            var anonymous = await Get("/api/v1/sessions/current", null);
            // Replacing the last four characters alters the token's signature, so the pipeline
            // must refuse it and assign no user.
            var forged = await Get("/api/v1/sessions/current", "Bearer " + accessToken.Substring(0, accessToken.Length - 4) + "AAAA");

            Assert.True(signedIn.Identity.IsAuthenticated);
            Assert.Equal(this.userName, signedIn.Identity.Name);
            // A null User means the pipeline never assigned a principal for that request.
            Assert.Null(anonymous);
            Assert.Null(forged);

            // The sign-in pages' anti-forgery token (admin/signin) keys the bearer's and the cookie's identity by
            // its name identifier and identity provider claims (MVC's default); without them the page answered 500.
            foreach (var identity in new[] { (ClaimsIdentity)signedIn.Identity, this.manager.CreateIdentity(this.manager.FindByName(this.userName), "ApplicationCookie") })
            {
                // FindFirst returns null for a missing claim, so a missing claim fails the test
                // with an exception here rather than an assertion message.
                Assert.NotEmpty(identity.FindFirst(ClaimTypes.NameIdentifier).Value);
                Assert.NotEmpty(identity.FindFirst("http://schemas.microsoft.com/accesscontrolservice/2010/07/claims/identityprovider").Value);
            }
        }

        /// <summary>
        /// Header dictionaries are case-insensitive, as OWIN expects, and a null body becomes an
        /// empty stream. The status starts at 200, so a response that never sets one reads as 200.
        /// The no-op OnSendingHeaders takes the place of a host's header callbacks, and the
        /// System.Web.HttpContextBase entry gives the pipeline the mocked context.
        /// </summary>
        private static Dictionary<string, object> Environment(string method, string path, string authorization, string body, Mock<HttpContextBase> httpContext)
        {
            var headers = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            if (authorization != null)
            {
                headers["Authorization"] = new[] { authorization };
            }

            return new Dictionary<string, object>
            {
                ["owin.RequestMethod"] = method,
                ["owin.RequestScheme"] = "http",
                ["owin.RequestPathBase"] = string.Empty,
                ["owin.RequestPath"] = path,
                ["owin.RequestHeaders"] = headers,
                ["owin.RequestBody"] = new MemoryStream(Encoding.UTF8.GetBytes(body ?? string.Empty)),
                ["owin.ResponseStatusCode"] = 200,
                ["owin.ResponseHeaders"] = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase),
                ["owin.ResponseBody"] = new MemoryStream(),
                ["owin.CallCancelled"] = CancellationToken.None,
                ["server.OnSendingHeaders"] = new Action<Action<object>, object>((callback, state) => { }),
                ["System.Web.HttpContextBase"] = httpContext.Object
            };
        }

        private static async Task<IPrincipal> Get(string path, string authorization)
        {
            var httpContext = new Mock<HttpContextBase>();
            // SetupProperty makes User a stored property, so whatever principal the pipeline
            // assigns can be read back once it returns. If nothing assigns one, it stays null.
            httpContext.SetupProperty(c => c.User);
            await TestTokenServer.Pipeline(Environment("GET", path, authorization, null, httpContext));
            return httpContext.Object.User;
        }

        private async Task<Tuple<int, string>> Post(string path, string form, string authorization)
        {
            var environment = Environment("POST", path, authorization, form, new Mock<HttpContextBase>());
            await TestTokenServer.Pipeline(environment);
            // The status and body are read back from the same environment dictionary the pipeline
            // wrote to. ToArray returns every written byte, whatever the stream's position.
            return Tuple.Create((int)environment["owin.ResponseStatusCode"], Encoding.UTF8.GetString(((MemoryStream)environment["owin.ResponseBody"]).ToArray()));
        }
    }
}
