/*
 * JobDefinition repository contract with parameterless getters for the data exporter and data
 * importer definitions, plus a lookup by standard name.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IJobDefinitionRepository : IRepository<JobDefinition>
    {
        JobDefinition GetDataExporter();

        JobDefinition GetDataImporter();

        JobDefinition GetByStandardName(string standardName);
    }
}
