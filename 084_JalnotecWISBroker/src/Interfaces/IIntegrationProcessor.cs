/*
 * Runs one job-definition step of an integration job against a site connection and returns the
 * results as a DataSet.
 */
namespace Jalnotec.WIS.Broker.Interfaces
{
  using System.Data;

  using Jalnotec.WIS.Broker.WebIntegrationService;

  public interface IIntegrationProcessor
  {
    DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep);
  }
}
