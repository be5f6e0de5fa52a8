/*
 * Logs the server's host name in lower case at info level and writes an "Application Started"
 * audit entry when the site starts.
 */
using System;
using System.Net;
using System.Web.Http;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Providers;
using Owin;

namespace Jalnotec.Core.BootStrapper
{
    [BootStrapperOrder(0)]
    public class InitializeAuditLogsStartupTask : IStartupTask
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            string serverName;
            // Any exception from the DNS lookup falls back to the machine name, so the log line
            // always has a server name.
            try
            {
                serverName = Dns.GetHostName();
            }
            catch
            {
                serverName = Environment.MachineName;
            }
            
            LogHelper.For(this).Info("Site is starting on server: " + serverName.ToLower() + ".");
            AuditLogProvider.Current.Log(string.Empty, "Initialize", "Application Started", string.Empty);
        }
    }
}
