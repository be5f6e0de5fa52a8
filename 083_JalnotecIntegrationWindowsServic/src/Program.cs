/*
 * Entry point that hands one WindowsIntegrationService to the service control manager.
 */
using System;
using System.ServiceProcess;

namespace Jalnotec.Integration.WindowsService
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            ServiceBase[] ServicesToRun = new ServiceBase[]
                {
                    new WindowsIntegrationService()
                };

            // ServiceBase.Run blocks until every service in the array has stopped.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
