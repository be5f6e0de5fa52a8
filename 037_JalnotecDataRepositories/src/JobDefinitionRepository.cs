/*
 * Looks up a job definition by its StandardJobName, with two shortcuts for fixed names. Every
 * lookup returns null when no row matches.
 */
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class JobDefinitionRepository : Repository<JobDefinition>, IJobDefinitionRepository
    {
        public JobDefinition GetDataExporter()
        {
            // The name must match exactly.
            return GetTable().FirstOrDefault(x => x.StandardJobName == "DataExporter");
        }

        public JobDefinition GetDataImporter()
        {
            return GetTable().FirstOrDefault(x => x.StandardJobName == "DataImporter");
        }

        /// <summary>
        /// If several rows share a name, whichever one the query yields first is returned.
        /// </summary>
        public JobDefinition GetByStandardName(string standardName)
        {
            return GetTable().FirstOrDefault(x => x.StandardJobName == standardName);
        }
    }
}
