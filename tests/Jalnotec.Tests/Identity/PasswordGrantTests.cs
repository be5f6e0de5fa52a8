/*
 * Runs the resource-owner password grant through IdentityServer3's token endpoint against a real
 * user, which each test instance creates in the test database and deletes on dispose. The
 * constructor first makes sure the token server's start has run. It then builds a user manager
 * from mocked security settings that lock a user out after two failed attempts. Request builds a
 * fresh endpoint for every call but registers that same manager, so the failed-attempt count
 * stored for the user carries over from one call to the next.
 */
namespace Jalnotec.Tests.Identity
{
    using System;
    using System.Collections.Specialized;
    using System.IdentityModel.Tokens.Jwt;
    using System.Threading.Tasks;
    using IdentityServer3.Core.Configuration;
    using IdentityServer3.Core.Endpoints;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.IdentityServer;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Jalnotec.IdentityServer.Options;
    using Microsoft.AspNet.Identity;
    using Microsoft.AspNet.Identity.EntityFramework;
    using IdentityDbContext = Jalnotec.IdentityServer.AspNetIdentity.IdentityDbContext;
    using Moq;
    using Newtonsoft.Json.Linq;
    using Xunit;

    /// <summary>The password grant against the users of the test database (build/db.sh).</summary>
    public class PasswordGrantTests : IDisposable
    {
        private readonly IdentityDbContext context = IdentityDbContext.Create();
        private readonly IdentityUserManager manager;
        /// <summary>
        /// An eight-hex-digit suffix from a new GUID keeps each instance's user apart from other
        /// users in the shared database.
        /// </summary>
        private readonly string userName = "jo" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public PasswordGrantTests()
        {
            // Constructing TokenServerTests touches TestTokenServer.Pipeline, so the start that
            // sets the issuer and makes the certificate file has run before Request reads them.
            new TokenServerTests();
            var settings = Mock.Of<ISecuritySettings>(s => s.PasswordMinimumRequiredLength == 8 && s.PasswordRequiresDigit
                && s.LockoutEnabled && s.MaxFailedAttemptsBeforeLockout == 2 && s.LockoutTimeInMinutes == 10);
            this.manager = new IdentityUserManager(new IdentityUserStore(this.context), settings);
            Assert.True(this.manager.Create(new IdentityUser(this.userName) { Email = this.userName + "@example.com" }, "Secret#1").Succeeded);
        }

        public void Dispose()
        {
            this.manager.Delete(this.manager.FindByName(this.userName));
            this.context.Dispose();
        }

        [Fact]
        public async Task RightPassword_GivesATokenThatNamesTheUser()
        {
            var response = await this.Request("Secret#1");

            Assert.Equal(200, response.StatusCode);
            var token = (string)JObject.Parse(response.Json)["access_token"];
            Assert.True(new AccessTokenProvider().ValidateAccessToken(token));
            var jwt = new JwtSecurityTokenHandler().ReadJwtToken(token);
            Assert.Contains(jwt.Claims, c => c.Type == "preferred_username" && c.Value == this.userName);
            Assert.Contains(jwt.Claims, c => c.Type == "sub" && c.Value == this.manager.FindByName(this.userName).Id);
        }

        [Fact]
        public async Task WrongPasswords_AreRefused_UntilTheUserIsLockedOut()
        {
            // Lockout comes after two failures. This wrong password is failure one, the unknown
            // user name counts against no one, and the third request is failure two, which locks
            // the user out.
            Assert.Equal("invalid_grant", (string)JObject.Parse((await this.Request("Secret#2")).Json)["error"]);
            Assert.Equal("invalid_grant", (string)JObject.Parse((await this.Request("Secret#2", "nobody" + this.userName)).Json)["error"]);
            await this.Request("Secret#2");

            // The right password is now refused with 400 because the account is locked, not
            // because the password is wrong.
            var locked = await this.Request("Secret#1");

            Assert.Equal(400, locked.StatusCode);
            Assert.True(this.manager.IsLockedOut(this.manager.FindByName(this.userName).Id));
        }

        private Task<TokenResponse> Request(string password, string userName = null)
        {
            var factory = new IdentityServerServiceFactory().UseInMemoryClients(Clients.Get()).UseInMemoryScopes(Scopes.Get());
            factory.ConfigureUserService("Jalnotec.Commerce");
            factory.Register(new Registration<IdentityUserManager>(this.manager));
            var endpoint = new TokenEndpoint(new IdentityServerOptions { IssuerUri = SecurityOptions.IssuerUri, SigningCertificate = Certificate.Get(), Factory = factory });
            // Only the user name can be replaced, so the lockout test can ask for a user that does
            // not exist.
            var form = new NameValueCollection { ["grant_type"] = "password", ["username"] = userName ?? this.userName, ["password"] = password, ["scope"] = "iscapi" };
            // The client authenticates with HTTP Basic: the client id and secret joined by a
            // colon, UTF-8 encoded, then base64.
            return endpoint.ProcessAsync(form, "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("braretia:<api-client-secret>")));
        }
    }
}
