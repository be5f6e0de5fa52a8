/*
 * Checks the token server's access tokens and its client rules through IdentityServer3's token
 * endpoint. The endpoint is built with the in-memory clients and scopes but no user service. xUnit
 * creates a new instance for each test, so the constructor's check that TestTokenServer.Pipeline
 * exists runs first every time.
 */
namespace Jalnotec.Tests.Identity
{
    using System.Collections.Specialized;
    using System.Security.Claims;
    using System.Threading.Tasks;
    using IdentityServer3.Core.Configuration;
    using IdentityServer3.Core.Endpoints;
    using Jalnotec.IdentityServer;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Jalnotec.IdentityServer.Options;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class TokenServerTests
    {
        public TokenServerTests()
        {
            // The start sets the issuer; it makes App_Data/insiteidentity.pfx when it is missing.
            Assert.NotNull(TestTokenServer.Pipeline);
        }

        [Fact]
        public void AccessToken_IsAcceptedOnlyAsIssuedBySignedCertificate()
        {
            // GetAccessToken turns a cookie-authenticated principal with a name claim and a role
            // claim into a token.
            var user = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "admin_jo"), new Claim(ClaimTypes.Role, "ISC_System") }, "ApplicationCookie"));
            var provider = new AccessTokenProvider();
            var token = provider.GetAccessToken(user);

            Assert.True(provider.ValidateAccessToken(token));
            // The token is refused when its last four characters are changed, when it names
            // another issuer, or when it is not a token at all.
            Assert.False(provider.ValidateAccessToken(token.Substring(0, token.Length - 4) + "AAAA"));
            Assert.False(provider.ValidateAccessToken(Factory.GetJsonWebToken(user, "http://elsewhere/identity", "braretia", "iscapi")));
            Assert.False(provider.ValidateAccessToken("not a token"));
        }

        [Fact]
        public async Task ClientCredentialsGrant_GivesTheIntegrationClientAToken()
        {
            // The client id and secret travel in the form, so no authorization header is passed.
            var response = await Endpoint().ProcessAsync(Form("client_credentials", "spire", "<spire-client-secret>", "braretia_admin_api"), null);

            Assert.Equal(200, response.StatusCode);
            Assert.True(new AccessTokenProvider().ValidateAccessToken((string)JObject.Parse(response.Json)["access_token"]));
        }

        [Theory]
        [InlineData("password", "braretia", "wrong secret", "iscapi", 401, "invalid_client")]
        [InlineData("password", "spire", "<spire-client-secret>", "braretia_admin_api", 400, "unauthorized_client")]
        [InlineData("client_credentials", "spire", "<spire-client-secret>", "iscapi", 400, "invalid_scope")]
        [InlineData("authorization_code", "braretia", "<api-client-secret>", "iscapi", 400, "unsupported_grant_type")]
        public async Task TokenRequest_IsRefused(string grantType, string clientId, string secret, string scope, int status, string error)
        {
            var response = await Endpoint().ProcessAsync(Form(grantType, clientId, secret, scope), null);

            Assert.Equal(status, response.StatusCode);
            Assert.Equal(error, (string)JObject.Parse(response.Json)["error"]);
        }

        private static TokenEndpoint Endpoint()
        {
            var factory = new IdentityServerServiceFactory().UseInMemoryClients(Clients.Get()).UseInMemoryScopes(Scopes.Get());
            return new TokenEndpoint(new IdentityServerOptions { IssuerUri = SecurityOptions.IssuerUri, SigningCertificate = Certificate.Get(), Factory = factory });
        }

        private static NameValueCollection Form(string grantType, string clientId, string secret, string scope)
        {
            // Every form carries the same user name and password whatever the grant type, so only
            // the grant, client, secret and scope vary between cases.
            return new NameValueCollection { ["grant_type"] = grantType, ["client_id"] = clientId, ["client_secret"] = secret, ["scope"] = scope, ["username"] = "jo", ["password"] = "Secret#1" };
        }
    }
}
