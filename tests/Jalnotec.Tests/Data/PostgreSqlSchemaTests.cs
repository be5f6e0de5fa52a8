/*
 * Runs the database scripts twice and checks two things: the first run leaves every table of the
 * Entity Framework model in place, and the second run adds or drops no table. The model comes from
 * calling CommerceContext's protected OnModelCreating by reflection on an instance made without
 * running any constructor, while a mocked service locator hands it the assembly provider. Building
 * that model against a live connection yields the schema and table of every entity set.
 */
namespace Jalnotec.Tests.Data
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.Entity;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Infrastructure;
    using System.Linq;
    using System.Reflection;
    using CommonServiceLocator;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Providers;
    using Moq;
    using Xunit;

    public class PostgreSqlSchemaTests
    {
        [Fact]
        public void RunDatabaseScripts_CreatesEveryTableOfTheModel_AndASecondRunChangesNothing()
        {
            var assemblies = new ReadOnlyCollection<Assembly>(new[] { typeof(CommerceContext).Assembly });
            // The same provider feeds both the scripts and the model, so both cover only
            // CommerceContext's assembly.
            var assemblyProvider = new AssemblyProvider { Assemblies = assemblies, PotentialDependencyAssemblies = assemblies };
            RunDatabaseScripts.Run(ConnectionStringProvider.Current, PrivateConnectionStringProvider.Current, assemblyProvider, false);
            var before = Tables();
            RunDatabaseScripts.Run(ConnectionStringProvider.Current, PrivateConnectionStringProvider.Current, assemblyProvider, false);

            // The model as CommerceContext builds it, from the mappings of the assemblies the container hands it.
            var locator = new Mock<IServiceLocator>();
            locator.Setup(o => o.GetInstance(typeof(IAssemblyProvider), It.IsAny<string>())).Returns(assemblyProvider);
            // The locator provider is process-wide, and OnModelCreating gets the assembly provider
            // through it.
            ServiceLocator.SetLocatorProvider(() => locator.Object);
            var modelBuilder = new DbModelBuilder();
            typeof(CommerceContext).GetMethod("OnModelCreating", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CommerceContext)), new object[] { modelBuilder });
            using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            {
                // Build takes the store provider from the connection to produce the store model.
                var model = modelBuilder.Build(connection);
                // Names are lowercased before they are compared with the catalog's names.
                var tables = model.StoreModel.Container.EntitySets.Select(o => (o.Schema + "." + o.Table).ToLowerInvariant()).ToList();
                Assert.True(tables.Count > 100);
                // Except keeps the model tables the database lacks, and any such table fails the
                // test.
                Assert.Empty(tables.Except(before));
            }

            // The second script run must leave the table list exactly as the first run left it.
            Assert.Equal(before, Tables());
        }

        private static List<string> Tables()
        {
            using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                // information_schema.tables lists views too, and ORDER BY 1 sorts by the joined
                // name so that two listings compare element by element.
                command.CommandText = "SELECT table_schema || '.' || table_name FROM information_schema.tables ORDER BY 1";
                using (var reader = command.ExecuteReader())
                {
                    var tables = new List<string>();
                    while (reader.Read())
                    {
                        tables.Add(reader.GetString(0));
                    }

                    return tables;
                }
            }
        }
    }
}
