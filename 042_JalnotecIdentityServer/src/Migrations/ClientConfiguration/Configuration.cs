/*
 * Configures explicit Entity Framework migrations for the client configuration context, read from
 * Migrations\ClientConfiguration and applied to the configured connection string.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using IdentityServer3.EntityFramework;
using Jalnotec.Core.Interfaces.Providers;

namespace Jalnotec.IdentityServer.Migrations.ClientConfiguration
{
    internal sealed class Configuration : DbMigrationsConfiguration<ClientConfigurationDbContext>
    {
        public Configuration()
        {
            // Turns off the context's database initializer, so the schema changes only through
            // migrations.
            Database.SetInitializer(new NullDatabaseInitializer<ClientConfigurationDbContext>());

            this.AutomaticMigrationsEnabled = false;
            this.MigrationsDirectory = @"Migrations\ClientConfiguration";
            this.TargetDatabase = new DbConnectionInfo(ConnectionStringProvider.Current.ConnectionStringName);

            // Must match the context key on existing migration history rows, or applied migrations
            // would not be recognized.
            this.ContextKey = "Thinktecture.IdentityServer.EntityFramework.ClientConfigurationDbContext";
        }

        protected override void Seed(ClientConfigurationDbContext context)
        {
        }
    }
}
