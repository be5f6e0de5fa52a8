/*
 * Rebuilds the product search index after an integration job, ignoring the job's data set and
 * routing indexer messages to the job logger's Info method.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("RebuildProductSearchIndex")]
    public class JobPostprocessorRebuildProductSearchIndex : IJobPostprocessor, IDependency
    {
        protected readonly IProductSearchIndexer ProductSearchIndexer;

        public JobPostprocessorRebuildProductSearchIndex(IProductSearchIndexer productSearchIndexer)
        {
            ProductSearchIndexer = productSearchIndexer;
        }

        public IJobLogger JobLogger { get; set; }
        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet)
        {
            // JobLogger must be assigned before Execute runs, because its Info method is bound
            // here.
            ProductSearchIndexer.BuildProductSearchIndex(JobLogger.Info, false);
        }
    }
}
