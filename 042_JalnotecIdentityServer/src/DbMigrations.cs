/*
 * Prepares the three IdentityServer3 Entity Framework contexts under the given schema, then
 * applies their pending migrations. Run first initializes each context with a null initializer,
 * which does no database work. Only after that does it run each migrations configuration, so any
 * change to the database comes from migrations alone.
 */
using System.Data.Entity;
using System.Linq;

using IdentityServer3.EntityFramework;

using Jalnotec.Core.Interfaces.Providers;

namespace Jalnotec.IdentityServer
{
    public static class DbMigrations
    {
        public static void Run(string schema)
        {
            var connectionString = ConnectionStringProvider.Current.ConnectionStringName;

            InitializeDb(() => new ClientConfigurationDbContext(connectionString, schema));
            InitializeDb(() => new OperationalDbContext(connectionString, schema));
            InitializeDb(() => new ScopeConfigurationDbContext(connectionString, schema));

            ApplyMigrations<Migrations.ClientConfiguration.Configuration>();
            ApplyMigrations<Migrations.OperationalConfiguration.Configuration>();
            ApplyMigrations<Migrations.ScopeConfiguration.Configuration>();
        }

        private static void InitializeDb<T>(System.Func<T> factory)
            where T : BaseDbContext
        {
            // Replacing the default initializer for T means forcing initialization below cannot
            // create or change the database.
            Database.SetInitializer(new NullDatabaseInitializer<T>());
            using (var db = factory())
            {
                db.Database.Initialize(true);
            }
        }

        private static void ApplyMigrations<T>()
            where T : global::System.Data.Entity.Migrations.DbMigrationsConfiguration, new()
        {
            var migrator = new global::System.Data.Entity.Migrations.DbMigrator(new T());
            var pendingMigrations = migrator.GetPendingMigrations();
            // Migration IDs begin with a timestamp, so sorting them as strings applies them oldest
            // first; each Update moves the database up to that ID.
            foreach (var migrationId in pendingMigrations.OrderBy(o => o))
            {
                migrator.Update(migrationId);
            }
        }
    }
}
