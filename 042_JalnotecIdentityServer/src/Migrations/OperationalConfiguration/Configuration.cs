/*
 * Sets up Entity Framework 6 migrations for the IdentityServer3 operational context, targeting the
 * connection named by the shared provider and requiring hand-added migration classes.
 */
namespace Jalnotec.IdentityServer.Migrations.OperationalConfiguration
{
	using System.Data.Entity.Infrastructure;
	using System.Data.Entity.Migrations;
	using IdentityServer3.EntityFramework;

	internal sealed class Configuration : DbMigrationsConfiguration<OperationalDbContext>
	{
		public Configuration()
		{
			this.AutomaticMigrationsEnabled = false;
			this.MigrationsDirectory = @"Migrations\OperationalConfiguration";
			this.TargetDatabase = new DbConnectionInfo(Jalnotec.Core.Interfaces.Providers.ConnectionStringProvider.Current.ConnectionStringName);
			// Migration history rows are matched by this key, so changing it makes Entity
			// Framework treat migrations already applied as pending.
			this.ContextKey = "Thinktecture.IdentityServer.EntityFramework.OperationalDbContext";
		}

		protected override void Seed(OperationalDbContext context)
		{
		}
	}
}
