/*
 * Builds one website's product RSS feed after a job runs and saves it to system storage. It finds
 * the website whose name equals WebsiteName, asks the catalog pipeline for the feed, and stores
 * the returned text under a name built from the website's name. The static Store is shared with
 * the historical orders export: it encodes text as UTF-8 in memory, saves it under the
 * ProductRecommendationFeed/ folder, and logs the path.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.StorageProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    /// <summary>
    /// The product recommendations RSS feed of the website that job parameter WebsiteName names, stored in system storage
    /// where api/v1/productsrssfeed serves it.
    /// </summary>
    [DependencyName("Export Products RSS Feed")]
    public class JobPostprocessorExportProductsRssFeed : IJobPostprocessor
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly ICatalogPipeline catalogPipeline;
        private readonly ISystemStorageProvider systemStorageProvider;

        public JobPostprocessorExportProductsRssFeed(IUnitOfWorkFactory unitOfWorkFactory, ICatalogPipeline catalogPipeline, ISystemStorageProvider systemStorageProvider)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.catalogPipeline = catalogPipeline;
            this.systemStorageProvider = systemStorageProvider;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            var websiteName = this.IntegrationJob.GetParameter<string>("WebsiteName", false);
            // A blank or unknown name matches no row, so the website passed on below is null.
            var website = this.unitOfWork.GetRepository<Website>().GetTable().FirstOrDefault(o => o.Name == websiteName);

            // Without a website the pipeline logs the error and makes no file.
            var result = this.catalogPipeline.GetProductRssFeed(new GetProductRssFeedParameter { Website = website, JobLogger = this.JobLogger });
            // With null content nothing is stored, and website.Name is read only when there is
            // content.
            if (result.FileContent != null)
            {
                // For a website named Main the file is
                // ProductRecommendationFeed/Products_RSS_Feed-Main.xml.
                Store(this.systemStorageProvider, this.JobLogger, "Products_RSS_Feed-" + website.Name + ".xml", result.FileContent);
            }
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// Callers must pass non-null content, because Encoding.GetBytes throws
        /// ArgumentNullException on null.
        /// </summary>
        internal static void Store(ISystemStorageProvider systemStorageProvider, IJobLogger jobLogger, string fileName, string fileContent)
        {
            // The whole text is encoded in memory, with no byte order mark since GetBytes writes
            // none. The stream is disposed as soon as the save returns.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(fileContent)))
            {
                systemStorageProvider.SaveStream("ProductRecommendationFeed/" + fileName, stream, true);
            }

            // The log line is written only after SaveStream returns; if the save throws, nothing
            // is logged and the exception goes to the caller.
            jobLogger.Info("Saved ProductRecommendationFeed/" + fileName);
        }
    }
}
