/*
 * Builds the historical order feed after a job runs. It resolves the optional WebsiteName
 * parameter to a website and passes that website, the look-back months, the rollup flag, the batch
 * size, the token and the logger to the order pipeline. Each file the pipeline returns is written
 * through the RSS feed postprocessor's static Store, so both feeds land in the same storage folder
 * and log their saved paths the same way. The unit of work is taken once when the object is
 * constructed and is used only for the website lookup.
 */
using System.Data;
using System.Linq;
using System.Threading;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.StorageProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Order.Services.Pipelines;
using Jalnotec.Order.Services.Pipelines.Parameters;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    /// <summary>
    /// The historical order feed of the website that job parameter WebsiteName names (blank: each website's), of the last
    /// NumberOfMonthsToLookBack months, stored in system storage where api/v1/orderfeed serves it.
    /// </summary>
    [DependencyName("Export Historical Orders")]
    public class JobPostprocessorExportHistoricalOrders : IJobPostprocessor
    {
        /// <summary>
        /// This unit of work comes from the factory in the constructor and serves the instance for
        /// its whole life.
        /// </summary>
        private readonly IUnitOfWork unitOfWork;
        private readonly IOrderPipeline orderPipeline;
        private readonly ISystemStorageProvider systemStorageProvider;

        public JobPostprocessorExportHistoricalOrders(IUnitOfWorkFactory unitOfWorkFactory, IOrderPipeline orderPipeline, ISystemStorageProvider systemStorageProvider)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.orderPipeline = orderPipeline;
            this.systemStorageProvider = systemStorageProvider;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            var websiteName = this.IntegrationJob.GetParameter<string>("WebsiteName", false);
            // A blank name skips the database lookup and passes a null website to the pipeline.
            var website = websiteName.IsBlank() ? null : this.unitOfWork.GetRepository<Website>().GetTable().FirstOrDefault(o => o.Name == websiteName);
            // A name that is given but not found logs an error and returns normally, so no feed is
            // built and nothing is stored.
            if (!websiteName.IsBlank() && website == null)
            {
                this.JobLogger.Error("Website " + websiteName + " was not found.");
                return;
            }

            var result = this.orderPipeline.GetOrderFeed(new GetOrderFeedParameter
            {
                Website = website,
                NumberOfMonthsToLookBack = this.IntegrationJob.GetParameter<int>("NumberOfMonthsToLookBack"),
                RollupVariantProductToParent = this.IntegrationJob.GetParameter<string>("RollupVariantProductToParent", false).EqualsIgnoreCase("true"),
                BatchSize = this.IntegrationJob.GetBatchSize(),
                CancellationToken = cancellationToken,
                JobLogger = this.JobLogger
            });
            // A null Files list is treated as empty, so nothing is stored and nothing is logged.
            foreach (var file in result.Files ?? Enumerable.Empty<Jalnotec.Order.Dtos.FileModel>())
            {
                // Each file is saved under ProductRecommendationFeed/ with the name the pipeline
                // gave it, and the save is logged.
                JobPostprocessorExportProductsRssFeed.Store(this.systemStorageProvider, this.JobLogger, file.FileName, file.FileContent);
            }
        }

        /// <summary>
        /// This does nothing; cancellation reaches the pipeline through the token handed to it in
        /// Execute.
        /// </summary>
        public void Cancel()
        {
        }
    }
}
