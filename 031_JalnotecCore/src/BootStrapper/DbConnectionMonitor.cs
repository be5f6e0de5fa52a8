/*
 * Counts Entity Framework connection events in a Prometheus counter when the
 * EnableDbConnectionMonitor app setting is enabled. The startup Run adds one interceptor to the
 * process-wide DbInterception registry, and the shutdown Run removes that same instance, so the
 * setting must be enabled both times for the pair to match. The nested interceptor turns every
 * IDbConnectionInterceptor callback into one increment on a shared counter. Each increment is
 * labelled with the project id and environment from log4net's global context and with the
 * callback's own method name. Disposing a connection that is not closed also increments a separate
 * DisposingWhenNotClosed series.
 */
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using log4net;
using Owin;
using Prometheus;
using System.Runtime.CompilerServices;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Web.Http;

namespace Jalnotec.Core.BootStrapper
{
    /// <summary>
    /// Order -1 is lower than the 0 and 100 given to the audit-log and settings-encryption startup
    /// tasks.
    /// </summary>
    [BootStrapperOrder(-1)]
    public class DbConnectionMonitor : IStartupTask, IShutdownTask
    {
        /// <summary>
        /// One instance is created per monitor and kept, so that shutdown removes the very object
        /// that startup added.
        /// </summary>
        private readonly PrometheusSqlServerConnectionInterceptor connectionInterceptor = new PrometheusSqlServerConnectionInterceptor();

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // The setting is read on every call and not cached; when it is off, no interceptor is
            // registered and nothing is counted.
            if (!DbConnectionMonitorEnabled())
            {
                return;
            }

            LogHelper.For(this).Debug("The optional monitoring task, DbConnectionMonitor, was started.");

            // Registration is global to the process, so from here on every EF connection operation
            // in the application reaches the interceptor.
            DbInterception.Add(connectionInterceptor);
        }

        public void Run()
        {
            // The setting is checked again at shutdown: if it no longer reads as enabled, Remove
            // is skipped and the interceptor stays registered.
            if (!DbConnectionMonitorEnabled())
            {
                return;
            }

            LogHelper.For(this).Debug("The optional monitoring task, DbConnectionMonitor, is shutting down.");

            DbInterception.Remove(connectionInterceptor);
        }

        private static bool DbConnectionMonitorEnabled()
        {
            var dbConnectionMonitorAppSetting = AppSettingProvider.Current["EnableDbConnectionMonitor"];
            return dbConnectionMonitorAppSetting.EqualsIgnoreCase("true");
        }

        // Implementation of IDbConnectionInterceptor to capture diagnostic and metric information about the database connection
        private class PrometheusSqlServerConnectionInterceptor : IDbConnectionInterceptor
        {
            /// <summary>
            /// Chooses the counter_name label: UseMethodName takes the calling callback's name, and
            /// any other member supplies its own name.
            /// </summary>
            private enum MetricNames
            {
                UseMethodName,
                DisposingWhenNotClosed
            }

            /// <summary>
            /// A static constructor runs once per process, so all interceptor instances share one
            /// counter. Every increment must supply values for project_id, environment and
            /// counter_name, in that order.
            /// </summary>
            static PrometheusSqlServerConnectionInterceptor()
            {
                var name = "braretia_db_counter";
                var desc = "braretia_db_counter";
                Counter = Prometheus.Metrics.CreateCounter(name, desc, new CounterConfiguration
                {
                    LabelNames = new[] { "project_id", "environment", "counter_name" }
                });
            }

            private static readonly Counter Counter;
            /// <summary>
            /// Read once, when the interceptor is constructed together with the monitor, so a value
            /// set later in log4net's global context is not picked up. A missing or non-string
            /// property yields null.
            /// </summary>
            private readonly string projectId = log4net.GlobalContext.Properties["projectid"] as string;
            private readonly string environment = log4net.GlobalContext.Properties["environment"] as string;

            /// <summary>
            /// Resolves the child series for one event. The compiler fills caller with the calling
            /// method's name, so a call from Opening yields labels (projectId, environment,
            /// "Opening"). Passing DisposingWhenNotClosed yields "DisposingWhenNotClosed" instead.
            /// </summary>
            private Counter.Child LabeledMetric(MetricNames metric = MetricNames.UseMethodName,
                [CallerMemberName] string caller = "unknown")
            {
                return Counter.WithLabels(projectId, environment,
                    metric == MetricNames.UseMethodName ? caller : metric.ToString());
            }
            
            // IDbConnectionInterceptor implementation
            public void BeginningTransaction(DbConnection connection, BeginTransactionInterceptionContext interceptionContext)
            {
                // Each callback increments only the series named after itself. No callback except
                // Disposing reads the connection or context arguments.
                LabeledMetric().Inc();
            }

            public void BeganTransaction(DbConnection connection, BeginTransactionInterceptionContext interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void Closing(DbConnection connection, DbConnectionInterceptionContext interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void Closed(DbConnection connection, DbConnectionInterceptionContext interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void ConnectionStringGetting(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void ConnectionStringGot(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void ConnectionStringSetting(DbConnection connection, DbConnectionPropertyInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void ConnectionStringSet(DbConnection connection, DbConnectionPropertyInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void ConnectionTimeoutGetting(DbConnection connection, DbConnectionInterceptionContext<int> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void ConnectionTimeoutGot(DbConnection connection, DbConnectionInterceptionContext<int> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void DatabaseGetting(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void DatabaseGot(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void DataSourceGetting(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void DataSourceGot(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void Disposing(DbConnection connection, DbConnectionInterceptionContext interceptionContext)
            {
                // Any state other than Closed counts here, including Open and Broken. Disposing an
                // open connection therefore adds one to DisposingWhenNotClosed and one to
                // Disposing.
                if (connection.State != ConnectionState.Closed)
                {
                    LabeledMetric(MetricNames.DisposingWhenNotClosed).Inc();
                }

                LabeledMetric().Inc();
            }

            public void Disposed(DbConnection connection, DbConnectionInterceptionContext interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void EnlistingTransaction(DbConnection connection, EnlistTransactionInterceptionContext interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void EnlistedTransaction(DbConnection connection, EnlistTransactionInterceptionContext interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void Opening(DbConnection connection, DbConnectionInterceptionContext interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void Opened(DbConnection connection, DbConnectionInterceptionContext interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void ServerVersionGetting(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void ServerVersionGot(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void StateGetting(DbConnection connection, DbConnectionInterceptionContext<ConnectionState> interceptionContext)
            {
                LabeledMetric().Inc();
            }

            public void StateGot(DbConnection connection, DbConnectionInterceptionContext<ConnectionState> interceptionContext)
            {
                LabeledMetric().Inc();
            }
        }
    }
}
