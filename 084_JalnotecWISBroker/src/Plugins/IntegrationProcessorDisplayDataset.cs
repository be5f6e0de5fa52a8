/*
 * Saves the job's initial data XML into the connection's archive folder as "<job
 * number>_InitialDataset.xml" and returns an empty dataset.
 */
using System.Data;
using System.IO;
using System.Xml;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Plugins {
  public class IntegrationProcessorDisplayDataset : IIntegrationProcessor {
    protected IIntegrationJobLogger JobLogger;

    public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob,
      JobDefinitionStep jobStep) {
      JobLogger = new IntegrationJobLogger(siteConnection, integrationJob);

      var fileDestination = Path.Combine(integrationJob.JobDefinition.IntegrationConnection.ArchiveFolder,
        integrationJob.JobNumber + "_InitialDataset.xml");
      var xmlDocument = new XmlDocument();
      // LoadXml throws on text that is not well-formed XML, so no file is written in that case.
      xmlDocument.LoadXml(integrationJob.InitialData);
      xmlDocument.Save(fileDestination);

      return new DataSet();
    }
  }
}
