// Stand-in for ASP.NET Identity 2's EF6 store (assembly Microsoft.AspNet.Identity.EntityFramework),
// which no registry here serves: the user, role, login and claim rows of the AspNet* tables.
using System;
using System.Collections.Generic;
using Microsoft.AspNet.Identity;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class IdentityUser<TKey, TLogin, TRole, TClaim> : IUser<TKey>
        where TLogin : IdentityUserLogin<TKey>
        where TRole : IdentityUserRole<TKey>
        where TClaim : IdentityUserClaim<TKey>
    {
        public IdentityUser()
        {
            this.Claims = new List<TClaim>();
            this.Roles = new List<TRole>();
            this.Logins = new List<TLogin>();
        }

        public virtual TKey Id { get; set; }

        public virtual string UserName { get; set; }

        public virtual string Email { get; set; }

        // The program's AspNetUsers table also holds the upper-cased name and e-mail, which its
        // context fills after a save.
        public virtual string NormalizedUserName { get; set; }

        public virtual string NormalizedEmail { get; set; }

        public virtual bool EmailConfirmed { get; set; }

        public virtual string PasswordHash { get; set; }

        public virtual string SecurityStamp { get; set; }

        public virtual string PhoneNumber { get; set; }

        public virtual bool PhoneNumberConfirmed { get; set; }

        public virtual bool TwoFactorEnabled { get; set; }

        public virtual DateTime? LockoutEndDateUtc { get; set; }

        public virtual bool LockoutEnabled { get; set; }

        public virtual int AccessFailedCount { get; set; }

        public virtual ICollection<TRole> Roles { get; private set; }

        public virtual ICollection<TClaim> Claims { get; private set; }

        public virtual ICollection<TLogin> Logins { get; private set; }
    }

    public class IdentityUser : IdentityUser<string, IdentityUserLogin, IdentityUserRole, IdentityUserClaim>
    {
        public IdentityUser()
        {
            this.Id = Guid.NewGuid().ToString();
        }

        public IdentityUser(string userName) : this()
        {
            this.UserName = userName;
        }
    }

    public class IdentityRole<TKey, TUserRole> : IRole<TKey> where TUserRole : IdentityUserRole<TKey>
    {
        public IdentityRole()
        {
            this.Users = new List<TUserRole>();
        }

        public TKey Id { get; set; }

        public string Name { get; set; }

        // The program's AspNetRoles table also holds the upper-cased name, which its context fills.
        public string NormalizedName { get; set; }

        public virtual ICollection<TUserRole> Users { get; private set; }
    }

    public class IdentityRole : IdentityRole<string, IdentityUserRole>
    {
        public IdentityRole()
        {
            this.Id = Guid.NewGuid().ToString();
        }

        public IdentityRole(string roleName) : this()
        {
            this.Name = roleName;
        }
    }

    public class IdentityUserRole<TKey>
    {
        public virtual TKey UserId { get; set; }

        public virtual TKey RoleId { get; set; }
    }

    public class IdentityUserRole : IdentityUserRole<string>
    {
    }

    public class IdentityUserLogin<TKey>
    {
        public virtual string LoginProvider { get; set; }

        public virtual string ProviderKey { get; set; }

        public virtual TKey UserId { get; set; }
    }

    public class IdentityUserLogin : IdentityUserLogin<string>
    {
    }

    public class IdentityUserClaim<TKey>
    {
        public virtual int Id { get; set; }

        public virtual TKey UserId { get; set; }

        public virtual string ClaimType { get; set; }

        public virtual string ClaimValue { get; set; }
    }

    public class IdentityUserClaim : IdentityUserClaim<string>
    {
    }
}
