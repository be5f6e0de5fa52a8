// Stand-in for ASP.NET Identity 2's core (assembly Microsoft.AspNet.Identity.Core), which no registry
// here serves: the user and store contracts, results and validators that the sign-in code calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Microsoft.AspNet.Identity
{
    public interface IUser<out TKey>
    {
        TKey Id { get; }

        string UserName { get; set; }
    }

    public interface IRole<out TKey>
    {
        TKey Id { get; }

        string Name { get; set; }
    }

    public interface IUserStore<TUser, in TKey> : IDisposable where TUser : class, IUser<TKey>
    {
        Task CreateAsync(TUser user);

        Task UpdateAsync(TUser user);

        Task DeleteAsync(TUser user);

        Task<TUser> FindByIdAsync(TKey userId);

        Task<TUser> FindByNameAsync(string userName);
    }

    public interface IUserPasswordStore<TUser, in TKey> : IUserStore<TUser, TKey> where TUser : class, IUser<TKey>
    {
        Task SetPasswordHashAsync(TUser user, string passwordHash);

        Task<string> GetPasswordHashAsync(TUser user);

        Task<bool> HasPasswordAsync(TUser user);
    }

    public interface IUserEmailStore<TUser, in TKey> : IUserStore<TUser, TKey> where TUser : class, IUser<TKey>
    {
        Task<string> GetEmailAsync(TUser user);

        Task<TUser> FindByEmailAsync(string email);
    }

    public interface IUserSecurityStampStore<TUser, in TKey> : IUserStore<TUser, TKey> where TUser : class, IUser<TKey>
    {
        Task SetSecurityStampAsync(TUser user, string stamp);

        Task<string> GetSecurityStampAsync(TUser user);
    }

    public interface IUserRoleStore<TUser, in TKey> : IUserStore<TUser, TKey> where TUser : class, IUser<TKey>
    {
        Task AddToRoleAsync(TUser user, string roleName);

        Task RemoveFromRoleAsync(TUser user, string roleName);

        Task<IList<string>> GetRolesAsync(TUser user);

        Task<bool> IsInRoleAsync(TUser user, string roleName);
    }

    public interface IUserLockoutStore<TUser, in TKey> : IUserStore<TUser, TKey> where TUser : class, IUser<TKey>
    {
        Task<DateTimeOffset> GetLockoutEndDateAsync(TUser user);

        Task SetLockoutEndDateAsync(TUser user, DateTimeOffset lockoutEnd);

        Task<int> IncrementAccessFailedCountAsync(TUser user);

        Task ResetAccessFailedCountAsync(TUser user);

        Task<bool> GetLockoutEnabledAsync(TUser user);

        Task SetLockoutEnabledAsync(TUser user, bool enabled);
    }

    public interface IIdentityValidator<in T>
    {
        Task<IdentityResult> ValidateAsync(T item);
    }

    public interface IUserTokenProvider<TUser, TKey> where TUser : class, IUser<TKey> where TKey : IEquatable<TKey>
    {
        Task<string> GenerateAsync(string purpose, UserManager<TUser, TKey> manager, TUser user);

        Task<bool> ValidateAsync(string purpose, string token, UserManager<TUser, TKey> manager, TUser user);
    }

    public enum PasswordVerificationResult
    {
        Failed,
        Success,
        SuccessRehashNeeded
    }

    public interface IPasswordHasher
    {
        string HashPassword(string password);

        PasswordVerificationResult VerifyHashedPassword(string hashedPassword, string providedPassword);
    }

    public class IdentityResult
    {
        public IdentityResult(params string[] errors) : this((IEnumerable<string>)errors)
        {
        }

        public IdentityResult(IEnumerable<string> errors)
        {
            this.Errors = (errors ?? Enumerable.Empty<string>()).ToList();
            this.Succeeded = !this.Errors.Any();
        }

        public bool Succeeded { get; }

        public IEnumerable<string> Errors { get; }

        public static IdentityResult Success => new IdentityResult();

        public static IdentityResult Failed(params string[] errors) => new IdentityResult(errors.Length == 0 ? new[] { "Failed." } : errors);
    }

    public interface IClaimsIdentityFactory<TUser, TKey> where TUser : class, IUser<TKey> where TKey : IEquatable<TKey>
    {
        Task<ClaimsIdentity> CreateAsync(UserManager<TUser, TKey> manager, TUser user, string authenticationType);
    }

    /// <summary>Makes the claims identity of a user: its id, name, security stamp and roles.</summary>
    public class ClaimsIdentityFactory<TUser, TKey> : IClaimsIdentityFactory<TUser, TKey> where TUser : class, IUser<TKey> where TKey : IEquatable<TKey>
    {
        public ClaimsIdentityFactory()
        {
            this.UserIdClaimType = ClaimTypes.NameIdentifier;
            this.UserNameClaimType = ClaimsIdentity.DefaultNameClaimType;
            this.RoleClaimType = ClaimsIdentity.DefaultRoleClaimType;
            this.SecurityStampClaimType = "AspNet.Identity.SecurityStamp";
        }

        public string UserIdClaimType { get; set; }

        public string UserNameClaimType { get; set; }

        public string RoleClaimType { get; set; }

        public string SecurityStampClaimType { get; set; }

        public virtual async Task<ClaimsIdentity> CreateAsync(UserManager<TUser, TKey> manager, TUser user, string authenticationType)
        {
            var identity = new ClaimsIdentity(authenticationType, this.UserNameClaimType, this.RoleClaimType);
            identity.AddClaim(new Claim(this.UserIdClaimType, Convert.ToString(user.Id)));
            identity.AddClaim(new Claim(this.UserNameClaimType, user.UserName));
            if (manager.SupportsUserSecurityStamp)
            {
                identity.AddClaim(new Claim(this.SecurityStampClaimType, await manager.GetSecurityStampAsync(user.Id) ?? string.Empty));
            }

            if (manager.SupportsUserRole)
            {
                foreach (var role in await manager.GetRolesAsync(user.Id))
                {
                    identity.AddClaim(new Claim(this.RoleClaimType, role));
                }
            }

            return identity;
        }
    }
}
