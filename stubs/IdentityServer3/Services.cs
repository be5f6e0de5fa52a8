// Stand-in for the token server IdentityServer3 (assembly IdentityServer3): the user service contract
// through which it checks a user's name and password or an outside provider's identity, and the
// contexts it passes.
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;
using IdentityServer3.Core.Models;

namespace IdentityServer3.Core.Models
{
    public class SignInMessage
    {
        public string ClientId { get; set; }

        public List<string> AcrValues { get; set; } = new List<string>();
    }

    public class AuthenticateResult
    {
        public AuthenticateResult(string errorMessage)
        {
            this.ErrorMessage = errorMessage;
        }

        public AuthenticateResult(string subject, string name, IEnumerable<Claim> claims = null, string identityProvider = "idsrv", string authenticationMethod = "password")
        {
            var identity = new ClaimsIdentity("idsrv", "name", "role");
            identity.AddClaim(new Claim("sub", subject));
            identity.AddClaim(new Claim("name", name));
            identity.AddClaim(new Claim("idp", identityProvider));
            identity.AddClaim(new Claim("amr", authenticationMethod));
            identity.AddClaims(claims ?? Enumerable.Empty<Claim>());
            this.User = new ClaimsPrincipal(identity);
        }

        public ClaimsPrincipal User { get; }

        public string ErrorMessage { get; }

        /// <summary>
        /// Here an empty error message still counts as an error; IdentityServer3 treats a null,
        /// empty or blank message as success.
        /// </summary>
        public bool IsError => this.ErrorMessage != null;
    }

    public class ExternalIdentity
    {
        public string Provider { get; set; }

        public string ProviderId { get; set; }

        public IEnumerable<Claim> Claims { get; set; } = Enumerable.Empty<Claim>();
    }

    public class ExternalAuthenticationContext
    {
        public ExternalIdentity ExternalIdentity { get; set; }

        public SignInMessage SignInMessage { get; set; }

        public AuthenticateResult AuthenticateResult { get; set; }
    }

    public class LocalAuthenticationContext
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public SignInMessage SignInMessage { get; set; }

        public AuthenticateResult AuthenticateResult { get; set; }
    }

    public class ProfileDataRequestContext
    {
        public ClaimsPrincipal Subject { get; set; }

        public Client Client { get; set; }

        public IEnumerable<string> RequestedClaimTypes { get; set; }

        public IEnumerable<Claim> IssuedClaims { get; set; } = Enumerable.Empty<Claim>();
    }

    public class IsActiveContext
    {
        public IsActiveContext(ClaimsPrincipal subject, Client client)
        {
            this.Subject = subject;
            this.Client = client;
            this.IsActive = true;
        }

        public ClaimsPrincipal Subject { get; }

        public Client Client { get; }

        public bool IsActive { get; set; }
    }
}

namespace IdentityServer3.Core.Services
{
    public interface IUserService
    {
        Task AuthenticateLocalAsync(LocalAuthenticationContext context);

        /// <summary>Maps an outside provider's identity to the token server's user (its result's subject and name).</summary>
        Task AuthenticateExternalAsync(ExternalAuthenticationContext context);

        Task GetProfileDataAsync(ProfileDataRequestContext context);

        Task IsActiveAsync(IsActiveContext context);
    }
}

namespace IdentityServer3.Core.Extensions
{
    public static class PrincipalExtensions
    {
        /// <summary>The subject ("sub") claim of a signed-in identity.</summary>
        public static string GetSubjectId(this IIdentity identity)
        {
            // A missing sub claim, or an identity that is not a ClaimsIdentity, gives null in this
            // stub, unlike IdentityServer3, which throws.
            return (identity as ClaimsIdentity)?.FindFirst("sub")?.Value;
        }

        public static string GetSubjectId(this IPrincipal principal) => principal.Identity.GetSubjectId();
    }
}
