/*
 * Builds a text dump of an RFC function's interface and writes it to the job log instead of
 * running the function. The function named by the step's FromClause is looked up in the repository
 * of the SAP destination built from the job's connection. Each parameter's metadata is listed,
 * with the fields of structure parameters and the line-type fields of table parameters indented
 * beneath it. The dump is logged as Info, and a failure during lookup or listing is logged as
 * Error with its message. An empty DataSet is returned either way.
 */
namespace Jalnotec.WIS.Sap
{
    using System;
    using System.Data;

    using Jalnotec.Integration.Enums;
    using Jalnotec.WIS.Broker;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    using log4net;

    using SAP.Middleware.Connector;

    public class IntegrationProcessorBapiInfo : IIntegrationProcessor
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(IntegrationProcessorBapiQuery));

        public DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            var integrationConnection = integrationJob.JobDefinition.IntegrationConnection;
            var destinationConfiguration = new SapDestinationConfiguration(integrationConnection);
            // The destination is resolved outside the try block, so an unsupported connection type
            // or a failed lookup raises to the caller rather than being logged to the job.
            var destination = RfcDestinationManager.GetDestination(destinationConfiguration.GetParameters(integrationConnection.Name));

            try
            {
                var rfcFunction = destination.Repository.CreateFunction(jobStep.FromClause);
                var debug = string.Empty;

                foreach (var parameter in rfcFunction)
                {
                    debug += $"Name: {parameter.Metadata.Name}, Direction: {parameter.Metadata.Direction}, DataType: {parameter.Metadata.DataType}, " +
                             $"DefaultValue: {parameter.Metadata.DefaultValue}, Optional: {parameter.Metadata.Optional}, Documentation: {parameter.Metadata.Documentation}, ToString: {parameter.Metadata}\n";

                    if (parameter.Metadata.DataType.Equals(RfcDataType.STRUCTURE))
                    {
                        debug += "Structure:\n";
                        foreach (var field in rfcFunction.GetStructure(parameter.Metadata.Name))
                        {
                            debug += $"    Name: {field.Metadata.Name}, DataType: {field.Metadata.DataType}, Documentation: {field.Metadata.Documentation}, ToString: {field.Metadata}\n";
                        }
                    }

                    // Tables are described from their line type, walking field indexes 0 to
                    // FieldCount-1, so the column list does not depend on the table holding any
                    // rows.
                    if (parameter.Metadata.DataType.Equals(RfcDataType.TABLE))
                    {
                        var table = rfcFunction.GetTable(parameter.Metadata.Name);
                        debug += $"    Name: {table.Metadata.Name}, ContainerType: {table.Metadata.ContainerType}, LineType: {table.Metadata.LineType}, FieldCount: {table.Metadata.LineType.FieldCount}, ToString: {table.Metadata}\n";
                        for (var i = 0; i < table.Metadata.LineType.FieldCount; i++)
                        {
                            var field = table.Metadata.LineType[i];
                            debug += $"        Name: {field.Name}, DataType: {field.DataType}, Documentation: {field.Documentation}, ToString: {field}\n";
                        }
                    }
                }

                // The whole dump goes out as one Info entry, with one line per parameter or field.
                siteConnection.AddLogMessage(integrationJob.Id.ToString(), IntegrationJobLogType.Info, debug);
            }
            catch (Exception ex)
            {
                siteConnection.AddLogMessage(integrationJob.Id.ToString(), IntegrationJobLogType.Error, ex.Message);
            }

            return new DataSet();
        }
    }
}
