// Stand-in for ASP.NET Identity 2's EF6 store (assembly Microsoft.AspNet.Identity.EntityFramework):
// the context base that maps the AspNet* tables, and the user store over it.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNet.Identity;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class IdentityDbContext<TUser, TRole, TKey, TUserLogin, TUserRole, TUserClaim> : DbContext
        where TUser : IdentityUser<TKey, TUserLogin, TUserRole, TUserClaim>
        where TRole : IdentityRole<TKey, TUserRole>
        where TUserLogin : IdentityUserLogin<TKey>
        where TUserRole : IdentityUserRole<TKey>
        where TUserClaim : IdentityUserClaim<TKey>
    {
        public IdentityDbContext(string nameOrConnectionString) : base(nameOrConnectionString)
        {
        }

        public virtual IDbSet<TUser> Users { get; set; }

        public virtual IDbSet<TRole> Roles { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            var user = modelBuilder.Entity<TUser>().ToTable("AspNetUsers");
            user.HasMany(u => u.Roles).WithRequired().HasForeignKey(ur => ur.UserId);
            user.HasMany(u => u.Claims).WithRequired().HasForeignKey(uc => uc.UserId);
            user.HasMany(u => u.Logins).WithRequired().HasForeignKey(ul => ul.UserId);
            user.Property(u => u.UserName).IsRequired().HasMaxLength(256);
            user.Property(u => u.Email).HasMaxLength(256);

            modelBuilder.Entity<TUserRole>().HasKey(r => new { r.UserId, r.RoleId }).ToTable("AspNetUserRoles");
            modelBuilder.Entity<TUserLogin>().HasKey(l => new { l.LoginProvider, l.ProviderKey, l.UserId }).ToTable("AspNetUserLogins");
            modelBuilder.Entity<TUserClaim>().ToTable("AspNetUserClaims");

            var role = modelBuilder.Entity<TRole>().ToTable("AspNetRoles");
            role.Property(r => r.Name).IsRequired().HasMaxLength(256);
            role.HasMany(r => r.Users).WithRequired().HasForeignKey(ur => ur.RoleId);
        }
    }

    public class UserStore<TUser, TRole, TKey, TUserLogin, TUserRole, TUserClaim> :
        IUserPasswordStore<TUser, TKey>,
        IUserEmailStore<TUser, TKey>,
        IUserSecurityStampStore<TUser, TKey>,
        IUserRoleStore<TUser, TKey>,
        IUserLockoutStore<TUser, TKey>
        where TKey : IEquatable<TKey>
        where TUser : IdentityUser<TKey, TUserLogin, TUserRole, TUserClaim>
        where TRole : IdentityRole<TKey, TUserRole>
        where TUserLogin : IdentityUserLogin<TKey>, new()
        where TUserRole : IdentityUserRole<TKey>, new()
        where TUserClaim : IdentityUserClaim<TKey>, new()
    {
        private bool disposed;

        public UserStore(DbContext context)
        {
            this.Context = context ?? throw new ArgumentNullException(nameof(context));
            this.AutoSaveChanges = true;
        }

        public DbContext Context { get; private set; }

        public bool AutoSaveChanges { get; set; }

        public bool DisposeContext { get; set; }

        private DbSet<TUser> Users => this.Context.Set<TUser>();

        private DbSet<TRole> Roles => this.Context.Set<TRole>();

        private DbSet<TUserRole> UserRoles => this.Context.Set<TUserRole>();

        public virtual async Task CreateAsync(TUser user)
        {
            this.Users.Add(user);
            await this.SaveChanges();
        }

        public virtual async Task UpdateAsync(TUser user)
        {
            if (this.Context.Entry(user).State == EntityState.Detached)
            {
                this.Users.Attach(user);
                this.Context.Entry(user).State = EntityState.Modified;
            }

            await this.SaveChanges();
        }

        public virtual async Task DeleteAsync(TUser user)
        {
            foreach (var userRole in this.UserRoles.Where(r => r.UserId.Equals(user.Id)).ToList())
            {
                this.UserRoles.Remove(userRole);
            }

            this.Users.Remove(user);
            await this.SaveChanges();
        }

        public virtual Task<TUser> FindByIdAsync(TKey userId) => this.GetUserAggregateAsync(u => u.Id.Equals(userId));

        public virtual Task<TUser> FindByNameAsync(string userName) => this.GetUserAggregateAsync(u => u.UserName.ToUpper() == userName.ToUpper());

        public virtual Task<TUser> FindByEmailAsync(string email) => this.GetUserAggregateAsync(u => u.Email.ToUpper() == email.ToUpper());

        public Task<string> GetEmailAsync(TUser user) => Task.FromResult(user.Email);

        public Task SetPasswordHashAsync(TUser user, string passwordHash)
        {
            user.PasswordHash = passwordHash;
            return Task.FromResult(0);
        }

        public Task<string> GetPasswordHashAsync(TUser user) => Task.FromResult(user.PasswordHash);

        public Task<bool> HasPasswordAsync(TUser user) => Task.FromResult(user.PasswordHash != null);

        public Task SetSecurityStampAsync(TUser user, string stamp)
        {
            user.SecurityStamp = stamp;
            return Task.FromResult(0);
        }

        public Task<string> GetSecurityStampAsync(TUser user) => Task.FromResult(user.SecurityStamp);

        public virtual Task AddToRoleAsync(TUser user, string roleName)
        {
            var role = this.Roles.SingleOrDefault(r => r.Name.ToUpper() == roleName.ToUpper()) ?? throw new InvalidOperationException($"Role {roleName} does not exist.");
            this.UserRoles.Add(new TUserRole { UserId = user.Id, RoleId = role.Id });
            return Task.FromResult(0);
        }

        public virtual Task RemoveFromRoleAsync(TUser user, string roleName)
        {
            var role = this.Roles.SingleOrDefault(r => r.Name.ToUpper() == roleName.ToUpper());
            if (role != null)
            {
                var userRole = this.UserRoles.FirstOrDefault(r => r.RoleId.Equals(role.Id) && r.UserId.Equals(user.Id));
                if (userRole != null)
                {
                    this.UserRoles.Remove(userRole);
                }
            }

            return Task.FromResult(0);
        }

        public virtual Task<IList<string>> GetRolesAsync(TUser user)
        {
            var userId = user.Id;
            IList<string> names = (from userRole in this.UserRoles
                                   where userRole.UserId.Equals(userId)
                                   join role in this.Roles on userRole.RoleId equals role.Id
                                   select role.Name).ToList();
            return Task.FromResult(names);
        }

        public virtual Task<bool> IsInRoleAsync(TUser user, string roleName)
        {
            var userId = user.Id;
            var found = (from userRole in this.UserRoles
                         where userRole.UserId.Equals(userId)
                         join role in this.Roles on userRole.RoleId equals role.Id
                         select role.Name).ToList().Any(n => string.Equals(n, roleName, StringComparison.OrdinalIgnoreCase));
            return Task.FromResult(found);
        }

        public Task<DateTimeOffset> GetLockoutEndDateAsync(TUser user)
        {
            return Task.FromResult(user.LockoutEndDateUtc.HasValue ? new DateTimeOffset(DateTime.SpecifyKind(user.LockoutEndDateUtc.Value, DateTimeKind.Utc)) : default(DateTimeOffset));
        }

        public Task SetLockoutEndDateAsync(TUser user, DateTimeOffset lockoutEnd)
        {
            user.LockoutEndDateUtc = lockoutEnd == DateTimeOffset.MinValue ? (DateTime?)null : lockoutEnd.UtcDateTime;
            return Task.FromResult(0);
        }

        public Task<int> IncrementAccessFailedCountAsync(TUser user)
        {
            user.AccessFailedCount++;
            return Task.FromResult(user.AccessFailedCount);
        }

        public Task ResetAccessFailedCountAsync(TUser user)
        {
            user.AccessFailedCount = 0;
            return Task.FromResult(0);
        }

        public Task<bool> GetLockoutEnabledAsync(TUser user) => Task.FromResult(user.LockoutEnabled);

        public Task SetLockoutEnabledAsync(TUser user, bool enabled)
        {
            user.LockoutEnabled = enabled;
            return Task.FromResult(0);
        }

        public void Dispose()
        {
            if (this.DisposeContext && !this.disposed)
            {
                this.Context.Dispose();
            }

            this.disposed = true;
        }

        protected virtual Task<TUser> GetUserAggregateAsync(Expression<Func<TUser, bool>> filter)
        {
            return Task.FromResult(this.Users.Include(u => u.Roles).Include(u => u.Claims).Include(u => u.Logins).FirstOrDefault(filter));
        }

        private Task SaveChanges()
        {
            if (this.AutoSaveChanges)
            {
                this.Context.SaveChanges();
            }

            return Task.FromResult(0);
        }
    }
}
