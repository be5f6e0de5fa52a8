namespace Jalnotec.Core.BootStrapper
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Jalnotec.Core.Interfaces.Providers;

    /// <summary>
    /// Runs the .sql scripts that the loaded assemblies embed, in the order of their resource names,
    /// on the admin connection, and records each one in the DatabaseScript table so that it runs
    /// once. A script's batches are split on GO lines and run in one transaction.
    /// </summary>
    public static class RunDatabaseScripts
    {
        private static readonly Regex GoLine = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

        public static void Run(IConnectionStringProvider connectionStringProvider, IPrivateConnectionStringProvider privateConnectionStringProvider, IAssemblyProvider assemblyProvider, bool rerunApplied)
        {
            var scripts = assemblyProvider.Assemblies
                .SelectMany(a => a.GetManifestResourceNames().Where(n => n.EndsWith(".sql", StringComparison.OrdinalIgnoreCase)).Select(n => new { Assembly = a, Name = n }))
                .OrderBy(o => o.Name, StringComparer.OrdinalIgnoreCase)
                .ToList();
            if (!scripts.Any())
            {
                return;
            }

            using (var connection = new SqlConnection(privateConnectionStringProvider.AdminConnectionString ?? connectionStringProvider.ConnectionString))
            {
                connection.Open();
                var applied = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (var command = new SqlCommand("SELECT ScriptName FROM DatabaseScript", connection))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        applied.Add(reader.GetString(0));
                    }
                }

                foreach (var script in scripts.Where(o => rerunApplied || !applied.Contains(o.Name)))
                {
                    string text;
                    using (var reader = new StreamReader(script.Assembly.GetManifestResourceStream(script.Name)))
                    {
                        text = reader.ReadToEnd();
                    }

                    using (var transaction = connection.BeginTransaction())
                    {
                        foreach (var batch in GoLine.Split(text).Where(o => !string.IsNullOrWhiteSpace(o)))
                        {
                            using (var command = new SqlCommand(batch, connection, transaction) { CommandTimeout = 0 })
                            {
                                command.ExecuteNonQuery();
                            }
                        }

                        using (var command = new SqlCommand("INSERT INTO DatabaseScript (Id, ScriptName, AppliedOn, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy) VALUES (@Id, @ScriptName, @Now, @Now, @By, @Now, @By)", connection, transaction))
                        {
                            command.Parameters.AddWithValue("@Id", Guid.NewGuid());
                            command.Parameters.AddWithValue("@ScriptName", script.Name);
                            command.Parameters.AddWithValue("@Now", DateTimeOffset.Now);
                            command.Parameters.AddWithValue("@By", "DatabaseScripts");
                            command.ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                }
            }
        }
    }
}
