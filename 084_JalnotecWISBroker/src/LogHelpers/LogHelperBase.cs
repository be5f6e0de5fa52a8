using Jalnotec.WIS.Broker.Plugins;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.LogHelpers
{
    /// <summary>
    /// The log helpers' base: their messages go to the job's log through the job logger, at the
    /// level the method names.
    /// </summary>
    public class LogHelperBase : IntegrationJobLogger
    {
        public LogHelperBase(SiteConnection siteConnection, IntegrationJob integrationJob) : base(siteConnection, integrationJob)
        {
        }

        public void LogDebug(string message) => this.Debug(message);

        public void LogInfo(string message) => this.Info(message);

        public void LogWarn(string message) => this.Warn(message);

        public void LogError(string message) => this.Error(message);
    }
}
