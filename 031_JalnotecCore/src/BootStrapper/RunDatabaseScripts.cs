/*
 * Brings the database up to the program's schema at start-up. CreateTables always runs first. Run
 * then gathers the embedded scripts, reads the names already recorded in DatabaseScript and
 * applies each remaining script in its own transaction. Both steps prefer the admin connection
 * string and fall back to the ordinary one. One open connection serves the read and every script,
 * so scripts run one after another in name order.
 */
namespace Jalnotec.Core.BootStrapper
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.ModelConfiguration;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Data.Interfaces;

    /// <summary>
    /// First creates the tables of the program's EF6 model that the database lacks (through the
    /// provider the connection string names). Then runs the .sql scripts that the loaded assemblies (not the dynamic ones, which hold none) embed (not the nightly maintenance's, which the job runs), in the order of their resource names,
    /// on the admin connection, and records each one in the DatabaseScript table so that it runs
    /// once. A script's batches are split on GO lines and run in one transaction.
    /// </summary>
    public static class RunDatabaseScripts
    {
        /// <summary>
        /// Matches a line holding only GO, in any case, with optional whitespace around it.
        /// Multiline lets ^ and $ anchor at each line, so "GOTO x" or "GO 5" stay inside a batch;
        /// Split drops the matched lines.
        /// </summary>
        private static readonly Regex GoLine = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

        public static void Run(IConnectionStringProvider connectionStringProvider, IPrivateConnectionStringProvider privateConnectionStringProvider, IAssemblyProvider assemblyProvider, bool rerunApplied)
        {
            // Placed before the empty check, so tables are created even when no script is found.
            CreateTables(privateConnectionStringProvider.AdminConnectionString ?? connectionStringProvider.ConnectionString, assemblyProvider);
            var scripts = assemblyProvider.Assemblies
                .Where(a => !a.IsDynamic)
                .SelectMany(a => a.GetManifestResourceNames().Where(n => n.EndsWith(".sql", StringComparison.OrdinalIgnoreCase) && !n.Contains(".Postprocessor.DatabaseScripts.")).Select(n => new { Assembly = a, Name = n }))
                .OrderBy(o => o.Name, StringComparer.OrdinalIgnoreCase)
                .ToList();
            if (!scripts.Any())
            {
                return;
            }

            using (var connection = DbConnectionFactory.Create(privateConnectionStringProvider.AdminConnectionString ?? connectionStringProvider.ConnectionString))
            {
                connection.Open();
                // Case-insensitive like the sort, so a recorded name that differs only in case
                // still counts as applied.
                var applied = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (var command = Command(connection, null, "SELECT ScriptName FROM DatabaseScript"))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        applied.Add(reader.GetString(0));
                    }
                }

                // With rerunApplied, every script runs again and gets another DatabaseScript row.
                foreach (var script in scripts.Where(o => rerunApplied || !applied.Contains(o.Name)))
                {
                    string text;
                    using (var reader = new StreamReader(script.Assembly.GetManifestResourceStream(script.Name)))
                    {
                        text = reader.ReadToEnd();
                    }

                    // If any batch or the insert throws, the transaction is disposed without
                    // Commit and rolled back, and the script stays unrecorded for the next start.
                    // The exception leaves Run, so later scripts are skipped while earlier
                    // committed ones stay applied.
                    using (var transaction = connection.BeginTransaction())
                    {
                        // Whitespace-only pieces, such as the text after a trailing GO, are
                        // skipped rather than sent as empty commands.
                        foreach (var batch in GoLine.Split(text).Where(o => !string.IsNullOrWhiteSpace(o)))
                        {
                            using (var command = Command(connection, transaction, batch))
                            {
                                command.ExecuteNonQuery();
                            }
                        }

                        // Runs in the same transaction as the batches, so a script is recorded
                        // exactly when its changes commit; @Now and @By each fill several columns
                        // with one value.
                        using (var command = Command(connection, transaction, "INSERT INTO DatabaseScript (Id, ScriptName, AppliedOn, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy) VALUES (@Id, @ScriptName, @Now, @Now, @By, @Now, @By)"))
                        {
                            DbConnectionFactory.AddParameter(command, "@Id", Guid.NewGuid());
                            DbConnectionFactory.AddParameter(command, "@ScriptName", script.Name);
                            DbConnectionFactory.AddParameter(command, "@Now", DateTimeOffset.Now);
                            DbConnectionFactory.AddParameter(command, "@By", "DatabaseScripts");
                            command.ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>The model is built from the same mappings as CommerceContext's.</summary>
        private static void CreateTables(string connectionString, IAssemblyProvider assemblyProvider)
        {
            var modelBuilder = new DbModelBuilder();
            assemblyProvider.PotentialDependencyAssemblies
                .SelectMany(o => o.GetTypesWithLoaderExceptions())
                .Where(o => typeof(ICommerceContextMapping).IsAssignableFrom(o) && o.IsAbstract == false && o.IsGenericType == false && o.IsSubclassOfRawGeneric(typeof(EntityTypeConfiguration<>)))
                .Each(o => modelBuilder.Configurations.Add((dynamic)Activator.CreateInstance(o)));
            using (var connection = DbConnectionFactory.Create(connectionString))
            using (var objectContext = modelBuilder.Build(connection).Compile().CreateObjectContext<ObjectContext>(connection))
            {
                objectContext.CreateDatabase();
            }
        }

        private static DbCommand Command(DbConnection connection, DbTransaction transaction, string text)
        {
            var command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = text;
            // In ADO.NET zero means no time limit, so a long script is never cut off by a command
            // timeout.
            command.CommandTimeout = 0;
            return command;
        }
    }
}
