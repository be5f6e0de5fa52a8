/*
 * Starts the application in a fixed order: Boot stores the Web API configuration, runs the
 * database scripts, has the registrar register dependencies and clears the system-setting cache,
 * then runs every registered startup task sorted by its BootStrapperOrder attribute. Each task
 * receives the OWIN app builder and the stored HttpConfiguration, so Boot must set that field
 * before any task runs. IsComplete turns true only after every task has finished without throwing.
 * GetSystemSetting is a separate static helper that reads one setting straight from the database
 * and inserts the default when the row is absent.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Web.Http;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Providers;
using Owin;

namespace Jalnotec.Core.BootStrapper
{
    public class BootStrapper
    {
        private IDependencyRegistrar dependencyRegistrar;

        /// <summary>
        /// Set by Boot so that every startup task receives the same configuration object.
        /// </summary>
        private HttpConfiguration httpConfiguration;

        public BootStrapper(IDependencyRegistrar dependencyRegistrar)
        {
            this.dependencyRegistrar = dependencyRegistrar;
        }

        /// <summary>
        /// Static, so it is shared by all instances; it is set only at the end of RunStartupTasks,
        /// so a throwing task leaves it false, and nothing shown sets it back to false.
        /// </summary>
        public static bool IsComplete { get; private set; }

        /// <summary>
        /// Looks up the row named groupType + "_" + name; for example, group "Email" and name
        /// "Host" give "Email_Host". When no row exists, it inserts defaultValue under that name
        /// and returns it, so later calls find the stored value.
        /// </summary>
        public static string GetSystemSetting(string groupType, string name, string defaultValue)
        {
            using (var sqlConnection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString))
            {
                sqlConnection.Open();
                using (var comm = sqlConnection.CreateCommand())
                {
                    // NOLOCK lets the read go ahead without waiting on locks held by other
                    // transactions.
                    comm.CommandText = "SELECT Value FROM SystemSetting WITH (NOLOCK) WHERE Name = @Name";
                    comm.Parameters.Add(new SqlParameter("@Name", groupType + "_" + name));

                    using (var reader = comm.ExecuteReader())
                    {
                        // Returns the first row's value as text, so the loop body runs at most
                        // once.
                        while (reader.Read())
                        {
                            return reader[0].ToString();
                        }

                        // The reader is closed before the insert because, with default SqlClient
                        // settings, a connection cannot run a second command while a reader on it
                        // is open.
                        reader.Close();

                        using (var createCommand = sqlConnection.CreateCommand())
                        {
                            createCommand.CommandText = "INSERT INTO SystemSetting (Name, Value) VALUES (@Name, @Value)";
                            createCommand.Parameters.Add(new SqlParameter("@Name", groupType + "_" + name));
                            createCommand.Parameters.Add(new SqlParameter("@Value", defaultValue));

                            createCommand.ExecuteNonQuery();
                            return defaultValue;
                        }
                    }
                }
            }
        }

        public virtual void Boot(IAppBuilder app, HttpConfiguration config)
        {
            this.httpConfiguration = config;

            // Database scripts run first, so that work is finished before any dependency is
            // registered or any startup task runs.
            RunDatabaseScripts.Run(ConnectionStringProvider.Current, PrivateConnectionStringProvider.Current, AssemblyLocator.GetAssemblyProvider(), false);

            this.RegisterDependencies();

            this.RunStartupTasks(app);
        }

        private void RegisterDependencies()
        {
            this.dependencyRegistrar.RegisterDependencies();
            // Clears the system-setting provider's cache right after registration, once the
            // database scripts have run.
            DependencyLocator.Current.GetInstance<ISystemSettingProvider>().ClearCache();
        }

        private void RunStartupTasks(IAppBuilder app)
        {
            var startupTasks = DependencyLocator.Current.GetAllInstances<IStartupTask>();
            // Reuses the sequence if it is already an array; otherwise it materialises it once, so
            // the check and the loop below enumerate the same tasks.
            var tasks = startupTasks as IStartupTask[] ?? startupTasks.ToArray();
            // Every task type must carry BootStrapperOrder; the check happens before any task
            // starts, so a missing attribute stops boot with no task run.
            var unordered = tasks.Where(s => s.GetType().GetCustomAttribute<BootStrapperOrder>() == null).ToList();
            if (unordered.Any())
            {
                throw new InvalidOperationException("All IStartupTasks must have a BootStrapperOrder attribute. The following did not: " + string.Join(", ", unordered.Select(o => o.ToString()).ToArray()));
            }

            var stopwatch = new Stopwatch();

            // Tasks run in ascending Order; for example, orders 10, 5 and 20 run as 5, 10, 20.
            // OrderBy is stable, so tasks with equal orders keep their registration order.
            foreach (var task in tasks.OrderBy(s => s.GetType().GetCustomAttribute<BootStrapperOrder>().Order))
            {
                // The single stopwatch is reset per task, so each debug line shows only that
                // task's time.
                stopwatch.Reset();
                stopwatch.Start();
                try
                {
                    this.RunStartupTask(app, task);
                }
                catch (Exception ex)
                {
                    // Logs the failing task's type name and message, then rethrows, so boot stops
                    // at the first failure and no later task runs.
                    LogHelper.For(this).Error("Error running task: " + task.GetType().Name + Environment.NewLine + ex.Message, "BootStrapper");
                    throw;
                }
                stopwatch.Stop();

                LogHelper.For(this).Debug(string.Format("Elapsed time to run {0}:  {1}", task.GetType().Name, stopwatch.ElapsedMilliseconds), "BootStrapper");
            }

            IsComplete = true;
        }

        private void RunStartupTask(IAppBuilder app, IStartupTask startupTask)
        {
            startupTask.Run(app, this.httpConfiguration);
        }
    }
}
