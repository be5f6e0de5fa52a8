// Stand-in for ASP.NET Identity 2's core (assembly Microsoft.AspNet.Identity.Core): the user manager,
// which creates, finds, checks and locks users through their store, and its blocking forms.
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.AspNet.Identity
{
    public class UserManager<TUser, TKey> : IDisposable where TUser : class, IUser<TKey> where TKey : IEquatable<TKey>
    {
        private bool disposed;

        public UserManager(IUserStore<TUser, TKey> store)
        {
            this.Store = store ?? throw new ArgumentNullException(nameof(store));
            this.UserValidator = new UserValidator<TUser, TKey>(this);
            this.PasswordValidator = new PasswordValidator();
            this.PasswordHasher = new PasswordHasher();
            this.ClaimsIdentityFactory = new ClaimsIdentityFactory<TUser, TKey>();
            this.DefaultAccountLockoutTimeSpan = TimeSpan.Zero;
        }

        protected internal IUserStore<TUser, TKey> Store { get; set; }

        public IIdentityValidator<TUser> UserValidator { get; set; }

        public IIdentityValidator<string> PasswordValidator { get; set; }

        public IPasswordHasher PasswordHasher { get; set; }

        public IClaimsIdentityFactory<TUser, TKey> ClaimsIdentityFactory { get; set; }

        public IUserTokenProvider<TUser, TKey> UserTokenProvider { get; set; }

        public bool UserLockoutEnabledByDefault { get; set; }

        public int MaxFailedAccessAttemptsBeforeLockout { get; set; }

        public TimeSpan DefaultAccountLockoutTimeSpan { get; set; }

        public virtual bool SupportsUserSecurityStamp => this.Store is IUserSecurityStampStore<TUser, TKey>;

        public virtual bool SupportsUserRole => this.Store is IUserRoleStore<TUser, TKey>;

        public virtual bool SupportsUserLockout => this.Store is IUserLockoutStore<TUser, TKey>;

        public virtual async Task<IdentityResult> CreateAsync(TUser user)
        {
            await this.UpdateSecurityStampInternal(user);
            var result = await this.UserValidator.ValidateAsync(user);
            if (!result.Succeeded)
            {
                return result;
            }

            if (this.UserLockoutEnabledByDefault && this.SupportsUserLockout)
            {
                await this.GetLockoutStore().SetLockoutEnabledAsync(user, true);
            }

            await this.Store.CreateAsync(user);
            return IdentityResult.Success;
        }

        public virtual async Task<IdentityResult> CreateAsync(TUser user, string password)
        {
            var result = await this.UpdatePassword(user, password);
            return result.Succeeded ? await this.CreateAsync(user) : result;
        }

        public virtual async Task<IdentityResult> UpdateAsync(TUser user)
        {
            var result = await this.UserValidator.ValidateAsync(user);
            if (!result.Succeeded)
            {
                return result;
            }

            await this.Store.UpdateAsync(user);
            return IdentityResult.Success;
        }

        public virtual async Task<IdentityResult> DeleteAsync(TUser user)
        {
            await this.Store.DeleteAsync(user);
            return IdentityResult.Success;
        }

        public virtual Task<TUser> FindByIdAsync(TKey userId) => this.Store.FindByIdAsync(userId);

        public virtual Task<TUser> FindByNameAsync(string userName) => this.Store.FindByNameAsync(userName);

        public virtual Task<TUser> FindByEmailAsync(string email) => this.GetEmailStore().FindByEmailAsync(email);

        public virtual async Task<TUser> FindAsync(string userName, string password)
        {
            var user = await this.FindByNameAsync(userName);
            return user != null && await this.CheckPasswordAsync(user, password) ? user : null;
        }

        /// <summary>True when the password matches the stored hash; a match in an older format is stored anew.</summary>
        public virtual async Task<bool> CheckPasswordAsync(TUser user, string password)
        {
            if (user == null)
            {
                return false;
            }

            var store = this.GetPasswordStore();
            var result = this.PasswordHasher.VerifyHashedPassword(await store.GetPasswordHashAsync(user), password);
            if (result == PasswordVerificationResult.SuccessRehashNeeded)
            {
                await store.SetPasswordHashAsync(user, this.PasswordHasher.HashPassword(password));
                await this.Store.UpdateAsync(user);
            }

            return result != PasswordVerificationResult.Failed;
        }

        public virtual async Task<bool> HasPasswordAsync(TKey userId)
        {
            return await this.GetPasswordStore().HasPasswordAsync(await this.FindUser(userId));
        }

        public virtual async Task<IdentityResult> AddPasswordAsync(TKey userId, string password)
        {
            var user = await this.FindUser(userId);
            if (await this.GetPasswordStore().GetPasswordHashAsync(user) != null)
            {
                return IdentityResult.Failed("User already has a password set.");
            }

            return await this.UpdatePasswordAndSave(user, password);
        }

        public virtual async Task<IdentityResult> RemovePasswordAsync(TKey userId)
        {
            var user = await this.FindUser(userId);
            await this.GetPasswordStore().SetPasswordHashAsync(user, null);
            await this.UpdateSecurityStampInternal(user);
            return await this.UpdateAsync(user);
        }

        public virtual async Task<IdentityResult> ChangePasswordAsync(TKey userId, string currentPassword, string newPassword)
        {
            var user = await this.FindUser(userId);
            if (!await this.CheckPasswordAsync(user, currentPassword))
            {
                return IdentityResult.Failed("Incorrect password.");
            }

            return await this.UpdatePasswordAndSave(user, newPassword);
        }

        public virtual async Task<IdentityResult> ResetPasswordAsync(TKey userId, string token, string newPassword)
        {
            var user = await this.FindUser(userId);
            if (!await this.VerifyUserTokenAsync(userId, "ResetPassword", token))
            {
                return IdentityResult.Failed("Invalid token.");
            }

            return await this.UpdatePasswordAndSave(user, newPassword);
        }

        public virtual Task<string> GeneratePasswordResetTokenAsync(TKey userId) => this.GenerateUserTokenAsync("ResetPassword", userId);

        public virtual async Task<string> GenerateUserTokenAsync(string purpose, TKey userId)
        {
            return await this.GetTokenProvider().GenerateAsync(purpose, this, await this.FindUser(userId));
        }

        public virtual async Task<bool> VerifyUserTokenAsync(TKey userId, string purpose, string token)
        {
            var user = await this.FindByIdAsync(userId);
            return user != null && await this.GetTokenProvider().ValidateAsync(purpose, token, this, user);
        }

        public virtual async Task<string> GetSecurityStampAsync(TKey userId)
        {
            return await this.GetSecurityStore().GetSecurityStampAsync(await this.FindUser(userId));
        }

        public virtual async Task<IdentityResult> UpdateSecurityStampAsync(TKey userId)
        {
            var user = await this.FindUser(userId);
            await this.UpdateSecurityStampInternal(user);
            return await this.UpdateAsync(user);
        }

        public virtual async Task<ClaimsIdentity> CreateIdentityAsync(TUser user, string authenticationType)
        {
            return await this.ClaimsIdentityFactory.CreateAsync(this, user, authenticationType);
        }

        public virtual async Task<IdentityResult> AddToRoleAsync(TKey userId, string role)
        {
            var user = await this.FindUser(userId);
            var store = this.GetRoleStore();
            if (await store.IsInRoleAsync(user, role))
            {
                return IdentityResult.Failed("User already in role.");
            }

            await store.AddToRoleAsync(user, role);
            return await this.UpdateAsync(user);
        }

        public virtual async Task<IdentityResult> RemoveFromRoleAsync(TKey userId, string role)
        {
            var user = await this.FindUser(userId);
            var store = this.GetRoleStore();
            if (!await store.IsInRoleAsync(user, role))
            {
                return IdentityResult.Failed("User is not in role.");
            }

            await store.RemoveFromRoleAsync(user, role);
            return await this.UpdateAsync(user);
        }

        public virtual async Task<IList<string>> GetRolesAsync(TKey userId)
        {
            return await this.GetRoleStore().GetRolesAsync(await this.FindUser(userId));
        }

        public virtual async Task<bool> IsInRoleAsync(TKey userId, string role)
        {
            return await this.GetRoleStore().IsInRoleAsync(await this.FindUser(userId), role);
        }

        /// <summary>Locked out while lockout is enabled for the user and its end lies ahead.</summary>
        public virtual async Task<bool> IsLockedOutAsync(TKey userId)
        {
            var store = this.GetLockoutStore();
            var user = await this.FindUser(userId);
            return await store.GetLockoutEnabledAsync(user) && await store.GetLockoutEndDateAsync(user) >= DateTimeOffset.UtcNow;
        }

        public virtual async Task<IdentityResult> SetLockoutEnabledAsync(TKey userId, bool enabled)
        {
            var user = await this.FindUser(userId);
            await this.GetLockoutStore().SetLockoutEnabledAsync(user, enabled);
            return await this.UpdateAsync(user);
        }

        public virtual async Task<IdentityResult> SetLockoutEndDateAsync(TKey userId, DateTimeOffset lockoutEnd)
        {
            var user = await this.FindUser(userId);
            var store = this.GetLockoutStore();
            if (!await store.GetLockoutEnabledAsync(user))
            {
                return IdentityResult.Failed("Lockout is not enabled for this user.");
            }

            await store.SetLockoutEndDateAsync(user, lockoutEnd);
            return await this.UpdateAsync(user);
        }

        /// <summary>Counts a failed sign-in; at the limit the user is locked out for the default span.</summary>
        public virtual async Task<IdentityResult> AccessFailedAsync(TKey userId)
        {
            var user = await this.FindUser(userId);
            var store = this.GetLockoutStore();
            var count = await store.IncrementAccessFailedCountAsync(user);
            if (this.MaxFailedAccessAttemptsBeforeLockout > 0 && count >= this.MaxFailedAccessAttemptsBeforeLockout)
            {
                await store.SetLockoutEndDateAsync(user, DateTimeOffset.UtcNow.Add(this.DefaultAccountLockoutTimeSpan));
                await store.ResetAccessFailedCountAsync(user);
            }

            return await this.UpdateAsync(user);
        }

        public virtual async Task<IdentityResult> ResetAccessFailedCountAsync(TKey userId)
        {
            var user = await this.FindUser(userId);
            await this.GetLockoutStore().ResetAccessFailedCountAsync(user);
            return await this.UpdateAsync(user);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !this.disposed)
            {
                this.Store.Dispose();
                this.disposed = true;
            }
        }

        internal IUserEmailStore<TUser, TKey> GetEmailStore() => this.Store as IUserEmailStore<TUser, TKey> ?? throw new NotSupportedException("Store does not implement IUserEmailStore<TUser>.");

        private IUserPasswordStore<TUser, TKey> GetPasswordStore() => this.Store as IUserPasswordStore<TUser, TKey> ?? throw new NotSupportedException("Store does not implement IUserPasswordStore<TUser>.");

        private IUserSecurityStampStore<TUser, TKey> GetSecurityStore() => this.Store as IUserSecurityStampStore<TUser, TKey> ?? throw new NotSupportedException("Store does not implement IUserSecurityStampStore<TUser>.");

        private IUserRoleStore<TUser, TKey> GetRoleStore() => this.Store as IUserRoleStore<TUser, TKey> ?? throw new NotSupportedException("Store does not implement IUserRoleStore<TUser>.");

        private IUserLockoutStore<TUser, TKey> GetLockoutStore() => this.Store as IUserLockoutStore<TUser, TKey> ?? throw new NotSupportedException("Store does not implement IUserLockoutStore<TUser>.");

        private IUserTokenProvider<TUser, TKey> GetTokenProvider() => this.UserTokenProvider ?? throw new NotSupportedException("No IUserTokenProvider is registered.");

        private async Task<TUser> FindUser(TKey userId)
        {
            return await this.FindByIdAsync(userId) ?? throw new InvalidOperationException($"UserId not found: {userId}.");
        }

        private async Task<IdentityResult> UpdatePassword(TUser user, string password)
        {
            var result = await this.PasswordValidator.ValidateAsync(password);
            if (!result.Succeeded)
            {
                return result;
            }

            await this.GetPasswordStore().SetPasswordHashAsync(user, this.PasswordHasher.HashPassword(password));
            await this.UpdateSecurityStampInternal(user);
            return IdentityResult.Success;
        }

        private async Task<IdentityResult> UpdatePasswordAndSave(TUser user, string password)
        {
            var result = await this.UpdatePassword(user, password);
            return result.Succeeded ? await this.UpdateAsync(user) : result;
        }

        private async Task UpdateSecurityStampInternal(TUser user)
        {
            if (this.SupportsUserSecurityStamp)
            {
                await this.GetSecurityStore().SetSecurityStampAsync(user, Guid.NewGuid().ToString());
            }
        }
    }

    /// <summary>The blocking forms of the user manager's calls, run off the caller's synchronization context.</summary>
    public static class UserManagerExtensions
    {
        public static TUser FindById<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.FindByIdAsync(userId));

        public static TUser FindByName<TUser, TKey>(this UserManager<TUser, TKey> manager, string userName) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.FindByNameAsync(userName));

        public static TUser FindByEmail<TUser, TKey>(this UserManager<TUser, TKey> manager, string email) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.FindByEmailAsync(email));

        public static TUser Find<TUser, TKey>(this UserManager<TUser, TKey> manager, string userName, string password) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.FindAsync(userName, password));

        public static IdentityResult Create<TUser, TKey>(this UserManager<TUser, TKey> manager, TUser user) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.CreateAsync(user));

        public static IdentityResult Create<TUser, TKey>(this UserManager<TUser, TKey> manager, TUser user, string password) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.CreateAsync(user, password));

        public static IdentityResult Update<TUser, TKey>(this UserManager<TUser, TKey> manager, TUser user) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.UpdateAsync(user));

        public static IdentityResult Delete<TUser, TKey>(this UserManager<TUser, TKey> manager, TUser user) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.DeleteAsync(user));

        public static IdentityResult ChangePassword<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, string currentPassword, string newPassword) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.ChangePasswordAsync(userId, currentPassword, newPassword));

        public static IdentityResult AddPassword<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, string password) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.AddPasswordAsync(userId, password));

        public static IdentityResult RemovePassword<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.RemovePasswordAsync(userId));

        public static IdentityResult ResetPassword<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, string token, string newPassword) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.ResetPasswordAsync(userId, token, newPassword));

        public static string GeneratePasswordResetToken<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.GeneratePasswordResetTokenAsync(userId));

        public static string GenerateUserToken<TUser, TKey>(this UserManager<TUser, TKey> manager, string purpose, TKey userId) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.GenerateUserTokenAsync(purpose, userId));

        public static bool VerifyUserToken<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, string purpose, string token) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.VerifyUserTokenAsync(userId, purpose, token));

        public static ClaimsIdentity CreateIdentity<TUser, TKey>(this UserManager<TUser, TKey> manager, TUser user, string authenticationType) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.CreateIdentityAsync(user, authenticationType));

        public static IdentityResult AddToRole<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, string role) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.AddToRoleAsync(userId, role));

        public static IdentityResult RemoveFromRole<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, string role) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.RemoveFromRoleAsync(userId, role));

        public static IList<string> GetRoles<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.GetRolesAsync(userId));

        public static bool IsInRole<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, string role) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.IsInRoleAsync(userId, role));

        public static bool IsLockedOut<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.IsLockedOutAsync(userId));

        public static IdentityResult SetLockoutEnabled<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, bool enabled) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.SetLockoutEnabledAsync(userId, enabled));

        public static IdentityResult SetLockoutEndDate<TUser, TKey>(this UserManager<TUser, TKey> manager, TKey userId, DateTimeOffset lockoutEnd) where TUser : class, IUser<TKey> where TKey : IEquatable<TKey> => Run(() => manager.SetLockoutEndDateAsync(userId, lockoutEnd));

        private static T Run<T>(Func<Task<T>> call)
        {
            return Task.Factory.StartNew(call, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
    }
}
