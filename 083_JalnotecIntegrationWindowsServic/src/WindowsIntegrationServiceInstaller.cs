/*
 * Installer picked up by installation tools through RunInstaller. It registers the service under a
 * name ending with this assembly's version, set to start automatically under the LocalSystem
 * account. After the install commits, it tries once to start the service. If that start fails or
 * does not reach Running within ten seconds, it shows a message box asking for a manual start.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Globalization;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Jalnotec.Integration.WindowsService
{
    [RunInstaller(true)]
    public class WindowsIntegrationServiceInstaller : Installer
    {
        private static readonly string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        private IContainer components;
        private readonly string serviceName = "Commerce Integration Service V" + version;

        public WindowsIntegrationServiceInstaller()
        {
            this.Installers.Add(new ServiceInstaller
            {
                StartType = ServiceStartMode.Automatic,
                ServiceName = this.serviceName,
                Description = "Service providing integration with the Commerce Web Application."
            });
            // The process installer sets the account for the services hosted in this executable.
            this.Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
        }

        protected override void OnCommitted(IDictionary savedState)
        {
            base.OnCommitted(savedState);
            var serviceController = new ServiceController(this.serviceName);
            // DisplayName queries the installed service, which exists by now because commit runs
            // after installation.
            var message = string.Format(CultureInfo.CurrentCulture, "Could not start the service {0}. You should launch it manually", serviceController.DisplayName);
            // Only a stopped service is started; one already running or pending is left alone.
            if (serviceController.Status == ServiceControllerStatus.Stopped)
            {
                try
                {
                    serviceController.Start();
                    // Start returning does not mean the service is running, so this waits up to
                    // ten seconds for Running.
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, new System.TimeSpan(0, 0, 0, 10));
                }
                catch (System.InvalidOperationException)
                {
                    MessageBox.Show(
                        message,
                        "Install Windows Service Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                    // Thrown by WaitForStatus when Running is not reached within the ten seconds.
                    MessageBox.Show(
                        message,
                        "Install Windows Service Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Component Designer generated code

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
