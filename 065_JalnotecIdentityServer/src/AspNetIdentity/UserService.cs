/*
 * Backs the token server's sign-in and profile calls with the user manager. A local login runs
 * name lookup, lockout check, password check, then counts the failure or clears old ones. An
 * outside login only maps to an existing user by name. Profile and activity checks find the user
 * by the sub claim. Every successful path builds claims through GetClaims, and all state lives in
 * the user manager, not here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using IdentityServer3.Core.Models;
using IdentityServer3.Core.Services;
using Microsoft.AspNet.Identity.EntityFramework;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    /// <summary>
    /// The token server's user service: checks a user name and password through the program's user
    /// manager (its store and SqlPasswordHasher), counting failures toward the lockout, finds the user
    /// of an outside provider's identity, and issues the user's preferred_username and role claims.
    /// </summary>
    public class UserService : IUserService
    {
        /// <summary>
        /// The unknown-user and wrong-password cases share this one message, so the reply does not
        /// show whether the user name exists.
        /// </summary>
        private const string InvalidCredentials = "Invalid username or password.";

        public UserService(IdentityUserManager userManager)
        {
            this.UserManager = userManager;
        }

        protected IdentityUserManager UserManager { get; }

        public virtual async Task AuthenticateLocalAsync(LocalAuthenticationContext context)
        {
            // A null user name skips the lookup and is answered like an unknown user.
            var user = context.UserName == null ? null : await this.UserManager.FindByNameAsync(context.UserName);
            if (user == null)
            {
                context.AuthenticateResult = new AuthenticateResult(InvalidCredentials);
                return;
            }

            // Checked before the password, so a locked-out account is refused even with the right
            // password, and its failure count is not raised while locked.
            if (await this.UserManager.IsLockedOutAsync(user.Id))
            {
                context.AuthenticateResult = new AuthenticateResult("The account is locked out.");
                return;
            }

            if (!await this.UserManager.CheckPasswordAsync(user, context.Password))
            {
                // Failures count only for users with lockout enabled; AccessFailedAsync raises the
                // count and can lock the account once the manager's limit is reached.
                if (user.LockoutEnabled)
                {
                    await this.UserManager.AccessFailedAsync(user.Id);
                }

                context.AuthenticateResult = new AuthenticateResult(InvalidCredentials);
                return;
            }

            // A successful login clears earlier failures so they do not carry toward a later
            // lockout; the write is skipped when the count is already 0.
            if (user.LockoutEnabled && user.AccessFailedCount > 0)
            {
                await this.UserManager.ResetAccessFailedCountAsync(user.Id);
            }

            context.AuthenticateResult = new AuthenticateResult(user.Id, user.UserName, await this.GetClaims(user));
        }

        /// <summary>
        /// An outside provider's user is the user of the same name here (the provider's
        /// preferred_username, else its e-mail): no user is made for it.
        /// </summary>
        public virtual async Task AuthenticateExternalAsync(ExternalAuthenticationContext context)
        {
            var claims = context.ExternalIdentity.Claims.ToList();
            var name = (claims.FirstOrDefault(c => c.Type == "preferred_username") ?? claims.FirstOrDefault(c => c.Type == "email"))?.Value;
            var user = name == null ? null : await this.UserManager.FindByNameAsync(name);
            if (user == null || await this.UserManager.IsLockedOutAsync(user.Id))
            {
                context.AuthenticateResult = new AuthenticateResult("No user here is known by the outside identity, or it is locked out.");
                return;
            }

            context.AuthenticateResult = new AuthenticateResult(user.Id, user.UserName, await this.GetClaims(user), context.ExternalIdentity.Provider, "external");
        }

        public virtual async Task GetProfileDataAsync(ProfileDataRequestContext context)
        {
            // With no sub claim or no matching user, the claim list stays empty and nothing is
            // issued.
            var user = await this.UserManager.FindByIdAsync(context.Subject.FindFirst("sub")?.Value);
            var claims = user == null ? new List<Claim>() : await this.GetClaims(user);
            // A null RequestedClaimTypes issues every claim; otherwise only the requested types
            // pass, e.g. asking only for role drops preferred_username.
            context.IssuedClaims = context.RequestedClaimTypes == null ? claims : claims.Where(c => context.RequestedClaimTypes.Contains(c.Type)).ToList();
        }

        public virtual async Task IsActiveAsync(IsActiveContext context)
        {
            var user = await this.UserManager.FindByIdAsync(context.Subject.FindFirst("sub")?.Value);
            // A user counts as active only when it still exists and is not locked out.
            context.IsActive = user != null && !await this.UserManager.IsLockedOutAsync(user.Id);
        }

        private async Task<List<Claim>> GetClaims(IdentityUser user)
        {
            // preferred_username always comes first, followed by one role claim per role the
            // manager returns.
            var claims = new List<Claim> { new Claim("preferred_username", user.UserName) };
            claims.AddRange((await this.UserManager.GetRolesAsync(user.Id)).Select(r => new Claim("role", r)));
            return claims;
        }
    }
}
