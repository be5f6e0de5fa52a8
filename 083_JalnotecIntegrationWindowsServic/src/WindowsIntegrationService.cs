/*
 * Hosts the integration broker as a Windows service. On start, it loads the Unity container from
 * the application configuration, resolves the broker and starts it with this executable's
 * directory. On stop, it tells the same broker to stop. OnStop uses the broker that OnStart
 * resolved, so a start must come first. Both callbacks write to the event log and log4net, and
 * rethrow any failure after logging it as fatal so the service control manager sees it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using Jalnotec.WIS.Broker.Interfaces;
using log4net;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;

namespace Jalnotec.Integration.WindowsService
{
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class WindowsIntegrationService : ServiceBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WindowsIntegrationService));
        private readonly IUnityContainer _iocContainer = new UnityContainer();
        private IWindowsIntegrationBroker _windowsIntegrationBroker;
        private IContainer components;

        public WindowsIntegrationService()
        {
            this.InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // LoadConfiguration with no arguments reads the default unity section of the app
                // config, so the concrete broker type comes from configuration rather than code.
                this._iocContainer.LoadConfiguration();
                this._windowsIntegrationBroker = this._iocContainer.Resolve<IWindowsIntegrationBroker>();

                // The folder of the executing assembly is passed explicitly because a service's
                // current directory is usually the system folder, not the install folder.
                this._windowsIntegrationBroker.IntegrationStart(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), null, true);

                EventLog.WriteEntry("Commerce Integration Service Started");
                Logger.Info("Commerce Integration Service Started");
            }
            catch (Exception ex)
            {
                Logger.Fatal("Unable to start Commerce Integration Service", ex);
                // Rethrowing makes the start fail, so the service is not reported as running.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                this._windowsIntegrationBroker.IntegrationStop();
                EventLog.WriteEntry("Commerce Integration Service Stopped");
                Logger.Info("Commerce Integration Service Stopped");
            }
            catch (Exception ex)
            {
                Logger.Fatal("Unable to stop Commerce Integration Service", ex);
                throw;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();

                if (this._iocContainer != null)
                {
                    this._iocContainer.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ServiceName = "Commerce Integration Service2";
        }

        #endregion
    }
}
