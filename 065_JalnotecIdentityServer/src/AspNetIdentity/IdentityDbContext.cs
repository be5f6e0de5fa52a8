/*
 * An Entity Framework context for the ASP.NET Identity tables that fills upper-cased
 * NormalizedUserName, NormalizedEmail and NormalizedName columns by raw SQL after any save that
 * inserted users or roles. Both save overloads check the change tracker for added entities first,
 * let the base class save, and then run the updates. As a result, the normalized columns are set
 * in a second round trip after the insert.
 */
using System.Data.Entity;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Providers;
using Microsoft.AspNet.Identity.EntityFramework;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    public class IdentityDbContext : IdentityDbContext<IdentityUser, IdentityRole, string, IdentityUserLogin, IdentityUserRole, IdentityUserClaim>
    {
        public IdentityDbContext(string connectionString) : base(connectionString)
        {
        }

        public static IdentityDbContext Create()
        {
            // Passes the name reported by the current connection string provider to the base
            // constructor.
            return new IdentityDbContext(ConnectionStringProvider.Current.ConnectionStringName);
        }

        public override int SaveChanges()
        {
            // These checks must come before the save, because a successful save moves Added
            // entries to Unchanged and they could no longer be detected.
            var isUserAdded = this.IsUserAdded();
            var isRoleAdded = this.IsRoleAdded();

            var result = base.SaveChanges();

            if (isUserAdded)
            {
                this.UpdateUserNormalizedFields();
            }

            if (isRoleAdded)
            {
                this.UpdateRoleNormalizedField();
            }

            // The returned count covers only the entity changes, not the rows touched by the
            // normalizing updates.
            return result;
        }

        public override async Task<int> SaveChangesAsync(CancellationToken cancellationToken)
        {
            var isUserAdded = this.IsUserAdded();
            var isRoleAdded = this.IsRoleAdded();

            var result = await base.SaveChangesAsync(cancellationToken);

            if (isUserAdded)
            {
                this.UpdateUserNormalizedFields();
            }

            if (isRoleAdded)
            {
                this.UpdateRoleNormalizedField();
            }

            return result;
        }

        private bool IsUserAdded()
        {
            return this.ChangeTracker.Entries<IdentityUser>().Any(o => o.State == EntityState.Added);
        }

        private bool IsRoleAdded()
        {
            return this.ChangeTracker.Entries<IdentityRole>().Any(o => o.State == EntityState.Added);
        }

        private void UpdateUserNormalizedFields()
        {
            if (!DbConnectionFactory.IsSqlServer)
            {
                // The package's model has no upper-cased columns: on PostgreSQL they are added beside its own.
                this.Database.ExecuteNonQuery("ALTER TABLE AspNetUsers ADD COLUMN IF NOT EXISTS NormalizedUserName varchar(256), ADD COLUMN IF NOT EXISTS NormalizedEmail varchar(256)");
            }

            // Fills every row still missing a normalized value, not only the new ones; for
            // example, a UserName of alice gets a NormalizedUserName of ALICE.
            this.Database.ExecuteNonQuery(string
                .Concat("UPDATE\r\n",
                        "    [dbo].[AspNetUsers]\r\n",
                        "SET\r\n",
                        "    [NormalizedUserName] = UPPER([UserName]),\r\n",
                        "    [NormalizedEmail] = UPPER([Email])\r\n",
                        "WHERE\r\n",
                        "    [NormalizedUserName] IS NULL OR [NormalizedEmail] IS NULL"));
        }

        private void UpdateRoleNormalizedField()
        {
            if (!DbConnectionFactory.IsSqlServer)
            {
                this.Database.ExecuteNonQuery("ALTER TABLE AspNetRoles ADD COLUMN IF NOT EXISTS NormalizedName varchar(256)");
            }

            // Roles follow the same rule: a Name of admin gets a NormalizedName of ADMIN, and only
            // rows where it is still null are updated.
            this.Database.ExecuteNonQuery(string
                .Concat("UPDATE\r\n",
                        "    [dbo].[AspNetRoles]\r\n",
                        "SET\r\n",
                        "    [NormalizedName] = UPPER([Name])\r\n",
                        "WHERE\r\n",
                        "    [NormalizedName] IS NULL"));
        }
    }
}
