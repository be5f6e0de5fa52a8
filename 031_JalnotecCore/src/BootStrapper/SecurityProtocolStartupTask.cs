/*
 * Startup task that sets the process-wide protocols for outgoing secure connections to TLS 1.0,
 * 1.1 and 1.2, leaving the app builder and configuration untouched.
 */
using System.Net;
using Owin;
using System.Web.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.BootStrapper;

namespace Jalnotec.Core.BootStrapper
{
    [BootStrapperOrder(999)]
    public class SecurityProtocolStartupTask : IStartupTask
    {
        /// <summary>
        /// The assignment replaces the whole setting rather than adding to it, so protocols not
        /// listed are turned off for later connections.
        /// </summary>
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Added support for TLS 1.2
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }
    }
}
