/*
 * Exposes account, password, lockout, role and token operations over ASP.NET Identity, both inside
 * an OWIN request and outside one. When the request carries an OWIN environment, the database
 * context, user manager and authentication manager come from the OWIN context. Otherwise the
 * service builds its own IdentityDbContext from the current connection string name and a user
 * manager with console security options. Both are created on first use, cached for the life of the
 * instance, and released by Dispose. Queries about the signed-in user (lockout, roles, role
 * membership, name by id) answer from the current identity's claims when its name matches and the
 * request isn't flagged as management console; otherwise they read the store, often creating a
 * missing user on the way through GetOrCreateIdentityUser.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.Web;
using IdentityServer3.Core.Extensions;
using Jalnotec.Account.Content;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Security;
using Jalnotec.Data.Entities;
using Jalnotec.IdentityServer.Options;
using Jalnotec.Plugins.Security;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.Owin.Security;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    public class IdentityAuthenticationService : IAuthenticationService
    {
        /// <summary>
        /// May be null; then every OWIN-dependent member behaves as if outside an OWIN request.
        /// </summary>
        protected readonly HttpContextBase HttpContext;
        private IdentityDbContext identityDbContext;
        private IdentityUserManager identityUserManager;

        public IdentityAuthenticationService(HttpContextBase httpContext)
        {
            HttpContext = httpContext;
        }
        
        /// <summary>
        /// GetOwinContext reads the "owin.Environment" entry from Items, so every OWIN lookup is
        /// guarded by this check first.
        /// </summary>
        private bool HasOwinEnvironment() {
            return HttpContext != null && HttpContext.Items.Contains("owin.Environment");
        }

        protected IAuthenticationManager AuthenticationManager
        {
            // Null outside OWIN, which makes Identity null and sends the identity-based queries to
            // their store paths.
            get { return HasOwinEnvironment() ? HttpContext.GetOwinContext().Authentication : null; }
        }

        protected IdentityDbContext IdentityDbContext
        {
            get
            {
                if (identityDbContext == null)
                {
                    // Inside OWIN the per-request context registered on the OWIN context is reused
                    // instead of opening a new one.
                    identityDbContext = HasOwinEnvironment()
                                            ? HttpContext.GetOwinContext().Get<IdentityDbContext>()
                                            : new IdentityDbContext(ConnectionStringProvider.Current.ConnectionStringName);
                }

                return identityDbContext;
            }
        }

        /// <summary>
        /// Gets the IdentityUserManager. The instance is cached for the lifetime of this service.
        /// </summary>
        protected IdentityUserManager IdentityUserManager
        {
            // Outside OWIN the manager's store wraps IdentityDbContext, so the manager and the
            // direct role queries below work on one shared context.
            get { return identityUserManager ?? (identityUserManager = this.HasOwinEnvironment() ? HttpContext.GetOwinContext().GetUserManager<IdentityUserManager>() : new IdentityUserManager(new IdentityUserStore(this.IdentityDbContext), SecurityOptionsType.Console)); }
        }
        
        /// <summary>
        /// The casts require the manager's validators to be exactly these types; any other
        /// validator type throws InvalidCastException on first access.
        /// </summary>
        protected PasswordValidator PasswordValidator => (PasswordValidator) IdentityUserManager.PasswordValidator;

        protected UserValidator<IdentityUser> UserValidator => (UserValidator<IdentityUser>) IdentityUserManager.UserValidator;

        public IIdentity Identity
        {
            get { return AuthenticationManager?.User?.Identity; }
        }

        public int MinRequiredPasswordLength()
        {
            return this.PasswordValidator.RequiredLength;
        }

        public int MinRequiredDigits()
        {
            // Boolean requirements are reported as minimum counts: RequireDigit true gives 1,
            // false gives 0; the other Require flags map the same way.
            return this.PasswordValidator.RequireDigit ? 1 : 0;
        }

        public int MinRequiredNonAlphanumericCharacters()
        {
            return this.PasswordValidator.RequireNonLetterOrDigit ? 1 : 0;
        }

        public int MinRequiredLowercaseCharacters()
        {
            return this.PasswordValidator.RequireLowercase ? 1 : 0;
        }

        public int MinRequiredUppercaseCharacters()
        {
            return this.PasswordValidator.RequireUppercase ? 1 : 0;
        }

        public bool UserNameAlreadyExists(string userName)
        {
            return IdentityUserManager.FindByName(userName) != null;
        }

        public bool EmailAlreadyExists(string email)
        {
            return IdentityUserManager.FindByEmail(email) != null;
        }

        public bool RequiresUniqueEmail()
        {
            return UserValidator.RequireUniqueEmail;
        }

        public bool AllowOnlyAlphanumericUserNames()
        {
            return UserValidator.AllowOnlyAlphanumericUserNames;
        }

        public bool RequiresQuestionAndAnswer()
        {
            return false;
        }

        public bool IsValidPassword(string password)
        {
            // Blocks on the async validator with .Result, so an exception from the validator
            // surfaces wrapped in an AggregateException.
            var validationResult = PasswordValidator.ValidateAsync(password).Result;

            return validationResult.Succeeded;
        }

        public string GeneratePassword()
        {
            return IdentityUserManager.GenerateRandomPassword();
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            // For a name not in the store, a user without a password is created before the change
            // is attempted.
            var existingUser = this.GetOrCreateIdentityUser(userName);
            var result = this.IdentityUserManager.ChangePassword(existingUser.Id, oldPassword, newPassword);

            return result.Succeeded;
        }

        public string ResetPassword(string userName)
        {
            var newPassword = GeneratePassword();
            var existingUser = this.GetOrCreateIdentityUser(userName);

            // AddPassword only applies to a user without a password, so the existing hash is
            // removed first; the plain generated password is returned to the caller.
            this.IdentityUserManager.RemovePassword(existingUser.Id);
            this.IdentityUserManager.AddPassword(existingUser.Id, newPassword);

            return newPassword;
        }

        public string GeneratePasswordResetToken(string userName)
        {
            return this.IdentityUserManager.GeneratePasswordResetToken(this.IdentityUserManager.FindByName(userName).Id);
        }

        public string GeneratePasswordResetUrl(string userName, bool isReset)
        {
            var isAdmin = AdminUserNameHelper.IsAdminUser(userName);
            // Admin names go to the admin reset page with the admin prefix stripped from the
            // userName parameter. Example: non-admin "bob", token "a+b", isReset true gives
            // "/redirectTo/ResetPasswordPage?resetToken=a%2bb&userName=bob&reset=True".
            var passwordRecoveryBaseUrl = isAdmin ? "/admin/account/resetPassword" : "/redirectTo/" + nameof(ResetPasswordPage);
            var resetToken = this.IdentityUserManager.GeneratePasswordResetToken(this.IdentityUserManager.FindByName(userName).Id);
            var userNameQueryStringParameter = isAdmin ? AdminUserNameHelper.RemovePrefix(userName) : userName;
            return string.Format("{0}?resetToken={1}&userName={2}&reset={3}", passwordRecoveryBaseUrl, HttpUtility.UrlEncode(resetToken), HttpUtility.UrlEncode(userNameQueryStringParameter), isReset);
        }

        public bool VerifyPasswordResetTokenForUser(string userName, string resetToken)
        {
            var existingUser = this.IdentityUserManager.FindByName(userName);
            if (existingUser == null)
            {
                return false;
            }

            // "ResetPassword" is the purpose UserManager uses for GeneratePasswordResetToken, so
            // tokens from the two generator methods above verify here; an unknown name gives false
            // instead of a lookup error.
            return this.IdentityUserManager.VerifyUserToken(existingUser.Id, "ResetPassword", resetToken);
        }

        public bool ResetPasswordForUser(string userName, string newPassword, string resetToken)
        {
            var existingUser = this.IdentityUserManager.FindByName(userName);
            // ResetPassword checks the token and runs the new password through PasswordValidator
            // before storing it.
            var result = this.IdentityUserManager.ResetPassword(existingUser.Id, resetToken, newPassword);

            return result.Succeeded;
        }

        public void SetUserAsAuthenticated(string userName)
        {
            this.SetUserAsAuthenticated(userName, false);
        }

        public void SetUserAsAuthenticated(string userName, bool isPersistent)
        {
            // Signing in writes a cookie through the OWIN authentication manager, which doesn't
            // exist outside OWIN.
            if (!HasOwinEnvironment()) throw new InvalidOperationException("You can only set a user as authenticated if you are within an Owin Context");

            // Lookup, possible user creation and sign-in share one transaction on the identity
            // context's connection, committed in both paths before the site context is reset.
            using (var transaction = this.IdentityDbContext.Database.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted))
            {
                // Fast path: already signed in under the same name with a "sub" claim and not a
                // management console request; the user is reloaded by the sub id and the cookie
                // reissued, while HttpContext.User is left unchanged.
                if (Identity != null &&
                    Identity.IsAuthenticated &&
                    Identity.Name.Equals(userName, StringComparison.OrdinalIgnoreCase) &&
                    this.HasSubjectClaim() && !IsManagementConsoleRequest())
                {
                    var user = this.IdentityUserManager.FindById(Identity.GetSubjectId());
                    var identity = this.IdentityUserManager.CreateIdentity(user, "ApplicationCookie");

                    AuthenticationManager.SignIn(new AuthenticationProperties { IsPersistent = isPersistent }, identity);

                    transaction.Commit();
                    SiteContext.SetSiteContext(null);
                    return;
                }

                // Otherwise the user is found or created by name, and HttpContext.User is replaced
                // so role checks later in this same request see the new principal and its store
                // roles.
                var existingUser = this.GetOrCreateIdentityUser(userName);
                var claimsIdentity = this.IdentityUserManager.CreateIdentity(existingUser, "ApplicationCookie");

                AuthenticationManager.SignIn(new AuthenticationProperties { IsPersistent = isPersistent }, claimsIdentity);

                var principal = new GenericPrincipal(claimsIdentity, this.GetRolesForUser(userName).Select(r => r.RoleName).ToArray());
                this.HttpContext.User = principal;

                transaction.Commit();
                SiteContext.SetSiteContext(null);
            }
        }

        public bool IsAuthenticated()
        {
            return this.Identity != null && this.Identity.IsAuthenticated;
        }

        public bool IsLockedOut(string userName)
        {
            // Same match as the fast path of SetUserAsAuthenticated; the "sub" claim supplies the
            // id, which saves a name lookup.
            if (this.Identity != null &&
                this.Identity.IsAuthenticated &&
                this.Identity.Name.Equals(userName, StringComparison.OrdinalIgnoreCase) &&
                HasSubjectClaim() && !IsManagementConsoleRequest())
            {
                return this.IdentityUserManager.IsLockedOut(this.Identity.GetSubjectId());
            }

            var existingUser = this.IdentityUserManager.FindByName(userName);
            // An unknown name reports not locked out rather than throwing.
            return existingUser != null && this.IdentityUserManager.IsLockedOut(existingUser.Id);
        }

        public void LockUserOut(string userName)
        {
            // An end date of DateTimeOffset.MaxValue keeps the user locked out until UnlockUser
            // moves it.
            this.LockUserOut(userName, DateTimeOffset.MaxValue);
        }

        public void LockUserOut(string userName, DateTimeOffset lockoutEnd)
        {
            var existingUser = this.IdentityUserManager.FindByName(userName);
            if (existingUser == null)
            {
                return;
            }

            // UserManager only honours an end date while lockout is enabled for the user, so the
            // flag is switched on before the date is set.
            this.IdentityUserManager.SetLockoutEnabled(existingUser.Id, true);
            this.IdentityUserManager.SetLockoutEndDate(existingUser.Id, lockoutEnd);
        }

        public void UnlockUser(string userName)
        {
            var existingUser = this.IdentityUserManager.FindByName(userName);
            if (existingUser == null)
            {
                return;
            }

            // An end date of the current time makes IsLockedOut false from now on; the enabled
            // flag is left as it is.
            this.IdentityUserManager.SetLockoutEndDate(existingUser.Id, DateTimeOffset.Now);
        }

        public virtual bool ValidateUser(string userName, string password)
        {
            // Remotely managed names are checked by the remote service with the admin prefix
            // stripped; on success the profile is updated with the same password before returning
            // true.
            var remoteValidationService = new RemoteValidationService();

            if (remoteValidationService.IsRemotelyManagedUserName(userName))
            {
                var strippedUserName = AdminUserNameHelper.RemovePrefix(userName);
                var serviceResult = remoteValidationService.ValidateUser(strippedUserName, password);
                if (!serviceResult.WasSuccessful)
                {
                    return false;
                }

                remoteValidationService.UpdateUserProfile(strippedUserName, password);

                return true;
            }

            // Find matches name and password only; lockout is not considered here.
            return this.IdentityUserManager.Find(userName, password) != null;
        }

        public void SignOut()
        {
            if (!HasOwinEnvironment()) throw new InvalidOperationException("You can only sign a user out if you are within an Owin Context");

            // Signs out only the "ApplicationCookie" authentication type that
            // SetUserAsAuthenticated issues.
            AuthenticationManager.SignOut("ApplicationCookie");
        }

        /// <summary>
        /// Returns an empty string both when the name already exists and on success; otherwise the
        /// manager's errors joined with commas, e.g. "Name x is already taken.,Email y is
        /// invalid.".
        /// </summary>
        public string CreateUser(string userName, string email)
        {
            if (this.UserNameAlreadyExists(userName))
            {
                return string.Empty;
            }

            var user = new IdentityUser(userName) {Email = email};
            var result = this.IdentityUserManager.Create(user);

            return string.Join(",", result.Errors);
        }

        public string CreateUser(string userName, string email, string password)
        {
            if (this.UserNameAlreadyExists(userName))
            {
                return string.Empty;
            }

            var user = new IdentityUser(userName) { Email = email };
            // This overload also runs the password through PasswordValidator, whose failures come
            // back in the joined error string.
            var result = this.IdentityUserManager.Create(user, password);

            return string.Join(",", result.Errors);
        }

        /// <summary>
        /// Unlike the email-only overload, an unknown user yields an error message here; Update
        /// runs UserValidator, so an invalid or taken new name comes back in the errors.
        /// </summary>
        public string UpdateUser(string userName, string newUserName, string email)
        {
            var user = this.IdentityUserManager.FindByName(userName);
            if (user == null)
            {
                return "Unable to find user named " + userName;
            }

            user.UserName = newUserName;
            user.Email = email;

            var result = this.IdentityUserManager.Update(user);

            return string.Join(",", result.Errors);
        }

        public string UpdateUser(string userName, string email)
        {
            var user = this.IdentityUserManager.FindByName(userName);
            if (user == null)
            {
                // An unknown user returns the same empty string as a successful update.
                return string.Empty;
            }

            user.Email = email;

            var result = this.IdentityUserManager.Update(user);

            return string.Join(",", result.Errors);
        }

        public string DeleteUser(string userName)
        {
            var user = this.IdentityUserManager.FindByName(userName);
            if (user == null)
            {
                // An unknown user is treated as already deleted and returns the success value.
                return string.Empty;
            }

            var result = this.IdentityUserManager.Delete(user);
            return string.Join(",", result.Errors);
        }

        public ReadOnlyCollection<RoleDto> GetAllRoles()
        {
            // Roles are loaded with ToList before mapping because ToGuid can't be translated into
            // a SQL query by Entity Framework.
            return new ReadOnlyCollection<RoleDto>(this.IdentityDbContext.Roles.ToList().Select(r => new RoleDto { RoleName = r.Name, Id = r.Id.ToGuid() }).ToList());
        }

        public bool RoleExists(string roleName)
        {
            return this.IdentityDbContext.Roles.Any(r => r.Name.Equals(roleName));
        }

        /// <summary>
        /// Returns an empty string on success; on failure, the exception message followed by any
        /// validation messages on the context.
        /// </summary>
        public string CreateRole(string roleName)
        {
            try
            {
                var newRole = new IdentityRole(roleName);
                this.IdentityDbContext.Roles.Add(newRole);
                this.IdentityDbContext.SaveChanges();

                return string.Empty;
            }
            catch (Exception ex)
            {
                // GetValidationErrors validates every tracked entity, so the messages explain a
                // rejection from SaveChanges such as an invalid role name.
                var errorMessages = this.IdentityDbContext.GetValidationErrors().SelectMany(e => e.ValidationErrors).Select(e => e.ErrorMessage).ToList();
                return ex.Message + ", " + string.Join(",", errorMessages);
            }
        }

        public string DeleteRole(string roleName)
        {
            try
            {
                // An unknown role returns the success value without touching the database.
                var role = this.IdentityDbContext.Roles.FirstOrDefault(r => r.Name.Equals(roleName));
                if (role == null)
                {
                    return string.Empty;
                }

                this.IdentityDbContext.Roles.Remove(role);
                this.IdentityDbContext.SaveChanges();

                return string.Empty;
            }
            catch (Exception ex)
            {
                var errorMessages = this.IdentityDbContext.GetValidationErrors().SelectMany(e => e.ValidationErrors).Select(e => e.ErrorMessage).ToList();
                return ex.Message + ", " + string.Join(",", errorMessages);
            }
        }

        public IDictionary<string, IEnumerable<string>> GetRolesForUsers(IEnumerable<string> userNames)
        {
            // Materialized once so the list can become a SQL IN clause below.
            var names = userNames.ToList();
            // Role ids are mapped to names in memory, one roles query for all users instead of one
            // per user.
            var roleNames = this.IdentityDbContext.Roles.ToDictionary(r => r.Id, r => r.Name);
            // Names with no matching user are absent from the result, and keys ignore case.
            // Example: ["Ann", "Carl"] with Ann in Admin and no Carl gives {"Ann": ["Admin"]}, and
            // looking up "ann" also finds it.
            return this.IdentityDbContext.Users.Include(u => u.Roles).Where(u => names.Contains(u.UserName)).ToList()
                .ToDictionary(u => u.UserName, u => (IEnumerable<string>)u.Roles.Select(r => roleNames[r.RoleId]).ToList(), StringComparer.OrdinalIgnoreCase);
        }

        public IList<RoleDto> GetRolesForUser(string userName)
        {
            if (this.Identity != null &&
                this.Identity.IsAuthenticated &&
                this.Identity.Name.EqualsIgnoreCase(userName) && !IsManagementConsoleRequest())
            {
                // The claims path yields names only, so Id stays Guid.Empty; both the short "role"
                // type and ClaimTypes.Role are read.
                var claimsIdentity = this.Identity as ClaimsIdentity;
                if (claimsIdentity != null)
                {
                    return
                        claimsIdentity
                            .Claims
                            .Where(c => c.Type == "role" || c.Type == ClaimTypes.Role)
                            .Select(r => new RoleDto { RoleName = r.Value })
                            .ToList();
                }
            }

            // The store path creates the user when missing and fills each Id with one extra roles
            // query per role name.
            var existingUser = this.GetOrCreateIdentityUser(userName);

            return this.IdentityUserManager.GetRoles(existingUser.Id).Select(r =>
                new RoleDto
                {
                    RoleName = r,
                    Id = this.IdentityDbContext.Roles.First(ir => ir.Name.Equals(r)).Id.ToGuid()
                }).ToList();
        }

        public string AddUserToRole(string userName, string roleName)
        {
            // Creates the user when missing; an existing membership returns the success value
            // without writing.
            var existingUser = this.GetOrCreateIdentityUser(userName);

            if (this.IsUserInRole(userName, roleName))
            {
                return string.Empty;
            }

            var result = this.IdentityUserManager.AddToRole(existingUser.Id, roleName);

            this.IdentityDbContext.SaveChanges();
            return string.Join(",", result.Errors);
        }

        public string RemoveUserFromRole(string userName, string roleName)
        {
            var existingUser = this.GetOrCreateIdentityUser(userName);

            // A user not in the role returns the success value without writing.
            if (!this.IsUserInRole(userName, roleName))
            {
                return string.Empty;
            }

            var result = this.IdentityUserManager.RemoveFromRole(existingUser.Id, roleName);

            this.IdentityDbContext.SaveChanges();
            return string.Join(",", result.Errors);
        }

        public bool IsUserInRole(string userName, string roleName)
        {
            // For the matching signed-in user, membership comes from the principal's role claims
            // rather than the store.
            if (this.AuthenticationManager != null &&
                this.Identity != null &&
                this.Identity.IsAuthenticated &&
                this.Identity.Name.EqualsIgnoreCase(userName) && !IsManagementConsoleRequest())
            {
                return this.AuthenticationManager.User.IsInRole(roleName);
            }

            var existingUser = this.GetOrCreateIdentityUser(userName);

            // The user is created when missing, so existingUser is null only for a blank name,
            // which gives false.
            return existingUser != null && this.IdentityUserManager.IsInRole(existingUser.Id, roleName);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public string GetIdentityUserNameById(string userId)
        {
            // A string that doesn't parse as a Guid gives an empty string, e.g. "abc" returns "".
            return Guid.TryParse(userId, out var id) ? this.GetIdentityUserNameById(id) : string.Empty;
        }

        public string GetIdentityUserNameById(Guid userId)
        {
            if (userId == Guid.Empty)
            {
                return string.Empty;
            }

            // Guid.ToString gives lowercase hex, so the comparison ignores case to match an id
            // claim in any case.
            if (this.IsAuthenticated() && this.Identity.GetUserId().EqualsIgnoreCase(userId.ToString()))
            {
                return this.Identity.Name;
            }

            var existingUser = this.IdentityUserManager.FindById(userId.ToString());
            if (existingUser == null)
            {
                // An unknown id throws rather than returning an empty string like the other
                // overload does for Guid.Empty.
                throw new Exception(string.Format("Unable to find user with id {0}.", userId));
            }

            return existingUser.UserName;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The getters create the context and manager when not yet used, so disposing an
                // unused service builds them first.
                this.IdentityDbContext.Dispose();
                this.IdentityUserManager.Dispose();
            }
        }

        protected IdentityUser GetOrCreateIdentityUser(string userName)
        {
            // Blank names give null, which callers that dereference the result turn into a
            // NullReferenceException.
            if (string.IsNullOrWhiteSpace(userName))
            {
                return null;
            }

            var existingUser = this.IdentityUserManager.FindByName(userName);
            if (existingUser != null)
            {
                return existingUser;
            }

            // The user is created without a password; the email comes from a new Guid, so each
            // created user gets a distinct address even when unique emails are required.
            existingUser = new IdentityUser(userName) { Email = string.Concat(Guid.NewGuid(), "@autogenerated.xxx") };
            var result = this.IdentityUserManager.Create(existingUser);
            if (!result.Succeeded)
            {
                // A failed creation throws with the manager's errors instead of returning null.
                throw new Exception("Unable to create user named " + userName + ": " + string.Join(",", result.Errors));
            }

            return existingUser;
        }

        /// <summary>
        /// The "sub" claim holds the id that the fast paths pass to FindById and IsLockedOut
        /// through GetSubjectId.
        /// </summary>
        private bool HasSubjectClaim()
        {
            if (Identity == null || !Identity.IsAuthenticated) return false;

            var identity = Identity as ClaimsIdentity;
            if (identity != null)
            {
                return identity.Claims.Any(c => c.Type.Equals("sub"));
            }

            return false;
        }

        private bool IsManagementConsoleRequest()
        {
            var value = HttpContext?.Items["ManagementConsoleRequest"];
            // Any value Convert.ToBoolean accepts works, e.g. true or "True"; a string such as
            // "yes" throws FormatException.
            return (value != null && Convert.ToBoolean(value));
        }

        public IEnumerable<string> GetAllUsersWithRoles(IEnumerable<string> roles)
        {
            // roleIds stays an IQueryable and is composed into the users query, so a single SQL
            // query runs at ToList; a user with several matching roles appears once.
            var roleIds = this.IdentityDbContext.Roles.Where(m => roles.Contains(m.Name)).Select(x => x.Id);

            return this.IdentityDbContext.Users.Where(x => x.Roles.Any(m => roleIds.Contains(m.RoleId)))
                .Select(m=>m.UserName).ToList();
        }

        public string GenerateUserToken(string purpose, string userName)
        {
            // The token is bound to the purpose and the user id, so VerifyUserToken must be given
            // the same purpose.
            return this.IdentityUserManager.GenerateUserToken(purpose, this.IdentityUserManager.FindByName(userName).Id);
        }

        public bool VerifyUserToken(string userName, string purpose, string token)
        {
            return this.IdentityUserManager.VerifyUserToken(this.IdentityUserManager.FindByName(userName).Id, purpose, token);
        }

        public string GeneratePermanentUserToken(string purpose, string userName)
        {
            var userId = this.IdentityUserManager.FindByName(userName).Id;
            var now = DateTimeProvider.Current.Now.Ticks;

            // The plain text is "purpose_userId_ticks", e.g. "Invite_5d1c…_638000000000000000",
            // before encryption.
            var token = EncryptionHelper.Encrypt($"{purpose}_{userId}_{now}");
            return token;
        }

        public bool VerifyPermanentUserToken(string userName, string purpose, string token)
        {
            var tokenText = EncryptionHelper.Decrypt(token);

            var userId = this.IdentityUserManager.FindByName(userName).Id;
            // Splitting on '_' expects exactly three parts, so a purpose containing '_' yields
            // more parts and never verifies.
            var parts = tokenText.Split('_');

            if (parts.Length != 3)
            {
                return false;
            }

            // Only purpose and user id are compared; the ticks part only makes tokens issued at
            // different times differ.
            if (parts[0] != purpose || parts[1] != userId)
            {
                return false;
            }

            return true;
        }
    }
}
