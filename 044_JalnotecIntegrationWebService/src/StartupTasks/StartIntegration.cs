/*
 * On web startup, a background task starts the internal Windows Integration Service broker. It
 * gives the broker one in-process site connection for each integration connection whose RunsOn is
 * "Internal". Startup is skipped when a profiling setting is on in a development environment, or
 * when the machine is not allowed to run integration. FallBackCache is cleared after every startup
 * attempt, whatever its outcome. A separate shutdown task stops the broker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Caching;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Integration.WebService.Helpers;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.WIS.Broker;
using Jalnotec.WIS.Broker.Interfaces;
using Microsoft.Extensions.Hosting;
using Owin;

namespace Jalnotec.Integration.WebService.StartupTasks
{
    [BootStrapperOrder(99)]
    public class StartIntegration : IStartupTask
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // The startup folder is the parent of the application's base directory. It is computed
            // on the calling thread before the background task starts.
            var startupFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..");

            // The task is started and not awaited, so Run returns at once while the broker starts
            // in the background.
            Task.Factory.StartNew(
                () =>
                {
                    this.Run(startupFolder);
                    return;
                });
        }

        protected void Run(string startupFolder)
        {
            try
            {
                // Dependencies are resolved through the service locator inside the task rather
                // than injected through a constructor.
                var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

                if (!this.ShouldStartInternalIntegrationService())
                {
                    LogHelper.For(this).Debug($"The web server {Environment.MachineName.ToLower()} did not start an instance of the Internal Windows Integration Service (WIS).  Please check the setting for 'IntegrationGeneral_ErpIntegrationServiceAllowedMachines'");
                    return;
                }

                LogHelper.For(this).Debug($"The web server {Environment.MachineName.ToLower()} started an instance of the Internal Windows Integration Service (WIS).");

                var brokerInternal = DependencyLocator.Current.GetInstance<IWindowsIntegrationBroker>();

                brokerInternal.IntegrationStart(startupFolder, this.CreateInternalSiteConnections(unitOfWork), true);

                unitOfWork.Close();
            }
            finally
            {
                // The finally block clears FallBackCache on every path, including the early return
                // and any exception thrown while starting.
                FallBackCache.Clear();
            }
        }

        private bool ShouldStartInternalIntegrationService()
        {
            // Both conditions must hold: the appSetting equals "true" in any letter case, and the
            // host environment is Development. Outside development the setting has no effect.
            if (AppSettingProvider.Current["DisableTimersForCleanerProfiling"].EqualsIgnoreCase("true")
                && DependencyLocator.Current.GetInstance<IHostEnvironment>().IsDevelopment())
            {
                LogHelper.For(this).Debug($"The web server {Environment.MachineName.ToLower()} did not start an instance of the Internal Windows Integration Service (WIS).  Please check the appSetting for 'DisableTimersForCleanerProfiling'");
                return false;
            }

            // Otherwise the decision is the same machine check that the maintenance startup task
            // uses.
            return IntegrationStartupSettingsProvider.CurrentMachineAllowedForIntegration();
        }

        private List<SiteConnectionInternal> CreateInternalSiteConnections(IUnitOfWork unitOfWork)
        {
            var siteConnections = new List<SiteConnectionInternal>();
            var webServiceHandler = DependencyLocator.Current.GetInstance<IWebServiceHandler>();
            var internalConnections = unitOfWork.GetRepository<Data.Entities.IntegrationConnection>().GetTableAsNoTracking().Where(o => o.RunsOn.Equals("Internal"));

            foreach (var connection in internalConnections)
            {
                // Every internal connection gets the same fixed values. The real-time thread is
                // off, the batch timer is 2000, the real-time timer is 500, DLLs come from "bin",
                // and the maximum block size is 5242880, which is 5 × 1024 × 1024.
                var siteConnection = new SiteConnectionInternal(webServiceHandler)
                {
                    IntegrationConnectionName = connection.Name,
                    EnableRealTimeThread = false,
                    BatchTimerInterval = 2000,
                    RealTimeTimerInterval = 500,
                    DllFolder = "bin",
                    MaxBlockSize = 5242880,
                    IsActive = true,
                };

                siteConnections.Add(siteConnection);
            }

            // When no connection runs on "Internal", the list is empty, and the broker is still
            // started with it.
            return siteConnections;
        }
    }

    /// <summary>
    /// Stopping has no machine or setting check, so IntegrationStop is called even where the start
    /// was skipped.
    /// </summary>
    public class StopIntegration : IShutdownTask
    {
        public void Run()
        {
            var brokerInternal = DependencyLocator.Current.GetInstance<IWindowsIntegrationBroker>();
            brokerInternal.IntegrationStop();
        }
    }
}
