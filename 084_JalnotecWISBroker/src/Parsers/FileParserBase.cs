using System.Data;
using System.IO;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Parsers
{
    /// <summary>
    /// Reads a flat file of a job's step into a table.
    /// </summary>
    public abstract class FileParserBase
    {
        protected readonly IntegrationJob IntegrationJob;
        protected readonly JobDefinitionStep JobDefinitionStep;

        protected FileParserBase(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep)
        {
            this.IntegrationJob = integrationJob;
            this.JobDefinitionStep = jobDefinitionStep;
        }

        public abstract DataTable ParseFile(Stream stream, string fileName);
    }
}
