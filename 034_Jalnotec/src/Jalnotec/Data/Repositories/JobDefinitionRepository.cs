/*
 * Finds job definitions by exact StandardJobName, with two shortcuts for "DataExporter" and
 * "DataImporter"; each lookup returns the first match or null.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System.Linq;
using Jalnotec.Core.Plugins.DependencyInjection;

namespace Jalnotec.Data.Repositories
{
    public class JobDefinitionRepository : Repository<JobDefinition>, IJobDefinitionRepository
    {
        public JobDefinition GetDataExporter()
        {
            return GetTable().FirstOrDefault(x => x.StandardJobName == "DataExporter");
        }

        public JobDefinition GetDataImporter()
        {
            return GetTable().FirstOrDefault(x => x.StandardJobName == "DataImporter");
        }

        public JobDefinition GetByStandardName(string standardName)
        {
            // No ordering is applied, so duplicate names give an unspecified pick.
            return GetTable().FirstOrDefault(x => x.StandardJobName == standardName);
        }
    }
}
