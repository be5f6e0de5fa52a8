/*
 * Sets up Entity Framework migrations for the scope configuration context: automatic migrations
 * are off, migrations come from a fixed folder, the target database comes from the current
 * connection string name, and seeding does nothing.
 */
namespace Jalnotec.IdentityServer.Migrations.ScopeConfiguration
{
  using System.Data.Entity;
  using System.Data.Entity.Infrastructure;
  using System.Data.Entity.Migrations;
  using Jalnotec.Core.Interfaces.Providers;
  using IdentityServer3.EntityFramework;

  internal sealed class Configuration : DbMigrationsConfiguration<ScopeConfigurationDbContext>
  {
    public Configuration()
    {
      // The null initializer keeps Entity Framework from creating or changing the database on
      // first use, so schema changes happen only through explicit migrations.
      Database.SetInitializer(new NullDatabaseInitializer<ScopeConfigurationDbContext>());
      this.AutomaticMigrationsEnabled = false;
      this.MigrationsDirectory = "Migrations\\ScopeConfiguration";
      this.TargetDatabase = new DbConnectionInfo(ConnectionStringProvider.Current.ConnectionStringName);
      // The context key must match the key stored in the migrations history table, or previously
      // applied migrations will not be recognised for this context.
      this.ContextKey = "Thinktecture.IdentityServer.EntityFramework.ScopeConfigurationDbContext";
    }

    protected override void Seed(ScopeConfigurationDbContext context)
    {
    }
  }
}
