using System.Web.Configuration;

namespace Microsoft.Extensions.Hosting
{
    /// <summary>
    /// The web application's environment: it counts as development when the site compiles for
    /// debugging (compilation debug="true" in Web.config), as IDebugModeProvider's IsDebugEnabled did.
    /// </summary>
    public class HostEnvironment : IHostEnvironment
    {
        private readonly bool isDevelopment = (WebConfigurationManager.GetSection("system.web/compilation") as CompilationSection)?.Debug ?? false;

        public bool IsDevelopment() => this.isDevelopment;
    }
}
