/*
 * Contract for the broker's lifecycle: load site connections from a file, start integration for
 * them from a startup folder, process a job's steps into a DataSet, and stop.
 */
namespace Jalnotec.WIS.Broker.Interfaces
{
  using System.Collections.Generic;
  using System.Data;

  using Jalnotec.WIS.Broker.WebIntegrationService;

  public interface IWindowsIntegrationBroker
  {
    IEnumerable<WindowsIntegrationServiceDto> IntegrationStart(string startupFolder, IEnumerable<SiteConnection> siteConnections, bool startProcessingThreads = true);

    void IntegrationStop();

    DataSet ProcessJobSteps(SiteConnection siteConnection, IntegrationJob integrationJob);

    IEnumerable<SiteConnection> LoadSiteConnections(string siteConnectionsFileName);
  }
}
