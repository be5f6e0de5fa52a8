/*
 * Pulls pages of records from the JalteNo API, hands each page to IJalteNoRefreshService and, when
 * the status is APPROVED, posts a publish request built from that same page. With an approved
 * status, Execute refreshes property audits, then category tree audits, then category tree
 * property audits, and then products. With any other status it skips the audit APIs: it syncs PIM
 * category trees straight into the database and then handles products. The category sync
 * bulk-copies API data into session temp tables over one SqlConnection. T-SQL batches then match
 * and merge categories, content revisions, category attribute types and translation properties.
 * Cancellation ends Execute without an error.
 */
namespace Jalnotec.Integration.JalteNo.Postprocessors
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading;
    using System.Web;
    using Jalnotec.Admin;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Integration.Attributes;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.JalteNo.Factories;
    using Jalnotec.Integration.JalteNo.Interfaces;
    using Jalnotec.Integration.JalteNo.Models;
    using Jalnotec.Integration.WebService.Interfaces;
    using Newtonsoft.Json;

    /// <summary>
    /// Execute is the entry point, and every other method in this class is reached from it; the
    /// class is registered under the dependency name JalteNoRefresh as an inbound connector.
    /// </summary>
    [DependencyName("JalteNoRefresh")]
    [IntegrationConnector(IntegrationConnectorType = IntegrationConnectorType.Inbound)]
    public class JobPostprocessorJalteNoRefresh : JobPostprocessorJalteNoBase, IJobPostprocessor
    {
        /// <summary>
        /// Compared ignoring case, this value picks which branch Execute takes and whether the
        /// product and property audit loops publish each batch.
        /// </summary>
        private const string ApprovedStatus = "APPROVED";
        /// <summary>
        /// Relative API paths for fetching pages of records to publish; the property audit fetch
        /// has its own service method and uses no path constant.
        /// </summary>
        private const string GetProductsForPublishingApiPath = "odata/products/getproductsforpublishing";
        private const string GetCategoryTreeAuditsForPublishingApiPath = "odata/CategoryTreeAudits/GetApprovedCategoryTreesForPublishing";
        private const string GetCategoryTreePropertyAuditsForPublishingApiPath = "odata/CategoryTreePropertyAudits/GetApprovedCategoryTreePropertiesForPublishing";
        /// <summary>
        /// POST targets for the publish requests; each receives a body built by
        /// JalteNoPublishRequestFactory from the DataSet that was just processed.
        /// </summary>
        private const string PublishProductsApiPath = "odata/products/publishproducts/";
        private const string PublishPropertyAuditsApiPath = "odata/propertyaudits/publish";
        private const string PublishCategoryTreeAuditsApiPath = "odata/categorytreeaudits/publish";
        private const string PublishCategoryTreePropertyAuditsApiPath = "odata/categorytreepropertyaudits/publish";
        /// <summary>
        /// Name of the table that holds product rows; the product loop counts rows in this table,
        /// while the audit loops count rows in the first table of their DataSet.
        /// </summary>
        private const string Product = "Product";

        /// <summary>
        /// Receives each fetched DataSet for processing; Execute gives it the job logger before any
        /// page is handled.
        /// </summary>
        private readonly IJalteNoRefreshService jalteNoRefreshService;
        /// <summary>
        /// Supplies the page size, environment, status and earliest published date for the current
        /// IntegrationJob.
        /// </summary>
        private readonly IJalteNoRefreshParameterProvider jalteNoRefreshParameterProvider;

        /// <summary>
        /// The base class receives the unit of work factory, the API service and the connector
        /// settings; this class keeps only the refresh service and the parameter provider.
        /// </summary>
        public JobPostprocessorJalteNoRefresh(
            IUnitOfWorkFactory unitOfWorkFactory,
            IJalteNoApiService jalteNoApiService,
            IJalteNoRefreshService jalteNoRefreshService,
            IJalteNoRefreshParameterProvider jalteNoRefreshParameterProvider,
            IntegrationConnectorSettings integrationConnectorSettings) : base(unitOfWorkFactory, jalteNoApiService, integrationConnectorSettings)
        {
            this.jalteNoRefreshService = jalteNoRefreshService;
            this.jalteNoRefreshParameterProvider = jalteNoRefreshParameterProvider;
        }

        /// <summary>
        /// Reads the run parameters once, attaches the job logger to both services, then runs the
        /// refresh steps for the chosen status.
        /// </summary>
        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            // Offset for the API fetches. It is passed by value, so each refresh method starts
            // again from 0 and its own increments never carry over into the next method.
            var page = 0;
            // Read once per run and passed to every loop, so all fetches use the same page size.
            var pageSize = this.jalteNoRefreshParameterProvider.GetPageSize(this.IntegrationJob);
            // The environment is sent with every API fetch.
            var environment = this.jalteNoRefreshParameterProvider.GetEnvironment();
            // ApprovedStatus is passed to GetStatus together with the job; the result drives both
            // the branch below and the publish checks inside the loops.
            var status = this.jalteNoRefreshParameterProvider.GetStatus(this.IntegrationJob, ApprovedStatus);
            // Only the product fetch sends this value to the API.
            var earliestPublishedDate = this.jalteNoRefreshParameterProvider.GetEarliestPublishedDate(this.IntegrationJob);

            // Both services get this job's logger before any API call or processing, so their
            // messages go to the same job log.
            this.jalteNoRefreshService.SetJobLogger(this.JobLogger);
            this.JalteNoApiService.SetJobLogger(this.JobLogger);

            // OperationCanceledException from any step is caught and ignored, so a cancelled job
            // returns normally; any other exception reaches the caller.
            try
            {
                // With an approved status, the three audit kinds are refreshed and published
                // first, in this order, before products.
                if (status.Equals(ApprovedStatus, StringComparison.OrdinalIgnoreCase))
                {
                    this.RefreshAndPublishPropertyAudits(page, pageSize, environment, status, earliestPublishedDate, cancellationToken);
                    this.RefreshAndPublishCategoryTreeAudits(page, pageSize, environment, cancellationToken);
                    this.RefreshAndPublishCategoryTreePropertyAudits(page, pageSize, environment, cancellationToken);
                }
                else
                {
                    // Any other status skips the audit APIs and rebuilds categories directly in
                    // the database from PIM data.
                    this.SyncCategoryTreesForRefresh(cancellationToken);
                }

                // Products run last on both paths.
                this.RefreshAndPublishProducts(page, pageSize, environment, status, earliestPublishedDate, cancellationToken);
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Fetches pages of approved property audits, processes each page and publishes it when the
        /// status is approved; the loop ends only when a fetch returns no rows.
        /// </summary>
        private void RefreshAndPublishPropertyAudits(int page, int pageSize, string environment, string status, string earliestPublishedDate, CancellationToken cancellationToken)
        {
            this.JobLogger.Debug("RefreshAndPublishPropertyAudits Started.");

            // The first fetch happens before the loop, so an empty first page skips all processing
            // and logging.
            var json = this.JalteNoApiService.DoGetApprovedPropertiesForPublishing(this.JalteNoIntegrationConnection, environment, pageSize, page, cancellationToken);
            var dataSet = this.GetDataSetFromJsonResult(json);
            // Counts rows in the first table of the DataSet; totalRows starts at the first page's
            // count.
            var rows = dataSet.Tables[0].Rows.Count;
            var totalRows = rows;

            while (rows > 0)
            {
                // Checked once per batch, before processing, so cancellation takes effect between
                // pages rather than partway through a batch.
                cancellationToken.ThrowIfCancellationRequested();

                // The range comes from the running total. For example, with pages of 100 and then
                // 40 rows, the first log reads 1 to 100 and the second reads 101 to 140.
                this.JobLogger.Info($"Processing property audits {totalRows - rows + 1} to {totalRows}");
                this.jalteNoRefreshService.ProcessPropertyAuditDataSet(dataSet);

                // With an approved status the batch is published and page stays unchanged, so the
                // next fetch asks for the same offset again; otherwise page advances.
                if (status.Equals(ApprovedStatus, StringComparison.OrdinalIgnoreCase))
                {
                    this.JobLogger.Info($"Publishing property audits {totalRows - rows + 1} to {totalRows}");
                    this.JalteNoApiService.DoPostRequest(this.JalteNoIntegrationConnection, PublishPropertyAuditsApiPath, JalteNoPublishRequestFactory.GetPublishPropertyAuditsRequest(dataSet));
                }
                else
                {
                    // page works as a row offset, not a page number: with pageSize 100 the fetches
                    // use 0, 100, 200 and so on.
                    page += pageSize;
                }

                // The next page is fetched at the end of the loop body, so the while condition
                // sees its row count.
                json = this.JalteNoApiService.DoGetApprovedPropertiesForPublishing(this.JalteNoIntegrationConnection, environment, pageSize, page, cancellationToken);
                dataSet = this.GetDataSetFromJsonResult(json);
                rows = dataSet.Tables[0].Rows.Count;
                // Running total, used only for the log ranges.
                totalRows += rows;
            }

            this.JobLogger.Debug("RefreshAndPublishPropertyAudits Finished.");
        }

        /// <summary>
        /// Uses the same paging loop as the property audits, but it always publishes and never
        /// advances page, so every fetch uses the offset passed in; it stops once a fetch returns
        /// no rows.
        /// </summary>
        private void RefreshAndPublishCategoryTreeAudits(int page, int pageSize, string environment, CancellationToken cancellationToken)
        {
            this.jalteNoRefreshService.SetJobLogger(this.JobLogger);

            this.JobLogger.Debug("RefreshAndPublishCategoryTreeAudits Started.");

            // Category tree audits are fetched by path with the environment, page size and offset;
            // this call takes no cancellation token, so only the loop's check observes
            // cancellation.
            var json = this.JalteNoApiService.DoGetEntitiesForPublishingRequest(this.JalteNoIntegrationConnection, GetCategoryTreeAuditsForPublishingApiPath, environment, pageSize, page);
            var dataSet = this.GetDataSetFromJsonResult(json);
            var rows = dataSet.Tables[0].Rows.Count;
            var totalRows = rows;

            while (rows > 0)
            {
                cancellationToken.ThrowIfCancellationRequested();

                this.JobLogger.Info($"Processing category tree audits {totalRows - rows + 1} to {totalRows}");
                // The same DataSet goes through both the audit processing and the translation
                // processing before it is published.
                this.jalteNoRefreshService.ProcessCategoryTreeAuditDataSet(dataSet);
                this.jalteNoRefreshService.ProcessCategoryTranslationDataSet(dataSet);

                this.JobLogger.Info($"Publishing category tree audits {totalRows - rows + 1} to {totalRows}");
                // The publish body is built from the DataSet that was just processed, so
                // processing always runs before that page's publish.
                this.JalteNoApiService.DoPostRequest(this.JalteNoIntegrationConnection, PublishCategoryTreeAuditsApiPath, JalteNoPublishRequestFactory.GetPublishCategoryTreeAuditsRequest(dataSet));

                // page is unchanged here, so the fetch repeats the same offset; the loop stops
                // when it returns no rows.
                json = this.JalteNoApiService.DoGetEntitiesForPublishingRequest(this.JalteNoIntegrationConnection, GetCategoryTreeAuditsForPublishingApiPath, environment, pageSize, page);
                dataSet = this.GetDataSetFromJsonResult(json);
                rows = dataSet.Tables[0].Rows.Count;
                totalRows += rows;
            }

            this.JobLogger.Debug("RefreshAndPublishCategoryTreeAudits Finished.");
        }

        /// <summary>
        /// Pages through approved category tree property audits, processing and then publishing
        /// each page with a fixed offset, like the category tree audit loop.
        /// </summary>
        private void RefreshAndPublishCategoryTreePropertyAudits(int page, int pageSize, string environment, CancellationToken cancellationToken)
        {
            this.JobLogger.Debug("RefreshAndPublishCategoryTreePropertyAudits Started.");

            var json = this.JalteNoApiService.DoGetEntitiesForPublishingRequest(this.JalteNoIntegrationConnection, GetCategoryTreePropertyAuditsForPublishingApiPath, environment, pageSize, page);
            var dataSet = this.GetDataSetFromJsonResult(json);
            var rows = dataSet.Tables[0].Rows.Count;
            var totalRows = rows;

            while (rows > 0)
            {
                cancellationToken.ThrowIfCancellationRequested();

                this.JobLogger.Info($"Processing category tree property audits {totalRows - rows + 1} to {totalRows}");
                // Processing of a page always runs before its publish call below.
                this.jalteNoRefreshService.ProcessCategoryTreePropertyAuditDataSet(dataSet);

                this.JobLogger.Info($"Publishing category tree property audits {totalRows - rows + 1} to {totalRows}");
                this.JalteNoApiService.DoPostRequest(this.JalteNoIntegrationConnection, PublishCategoryTreePropertyAuditsApiPath, JalteNoPublishRequestFactory.GetPublishCategoryTreePropertyAuditsRequest(dataSet));

                json = this.JalteNoApiService.DoGetEntitiesForPublishingRequest(this.JalteNoIntegrationConnection, GetCategoryTreePropertyAuditsForPublishingApiPath, environment, pageSize, page);
                dataSet = this.GetDataSetFromJsonResult(json);
                rows = dataSet.Tables[0].Rows.Count;
                totalRows += rows;
            }

            this.JobLogger.Debug("RefreshAndPublishCategoryTreePropertyAudits Finished.");
        }

        /// <summary>
        /// Pages through products filtered by environment, status and earliest published date; it
        /// publishes each page only for an approved status and otherwise advances the offset by
        /// pageSize.
        /// </summary>
        private void RefreshAndPublishProducts(int page, int pageSize, string environment, string status, string earliestPublishedDate, CancellationToken cancellationToken)
        {
            this.JobLogger.Debug("RefreshAndPublishProducts Started.");

            // Unlike the audit fetches, this call also sends status and earliestPublishedDate;
            // like them, it takes no cancellation token.
            var json = this.JalteNoApiService.DoGetEntitiesForPublishingRequest(this.JalteNoIntegrationConnection, GetProductsForPublishingApiPath, environment, status, earliestPublishedDate, pageSize, page);
            var dataSet = this.GetDataSetFromJsonResult(json);
            // Rows are counted in the table named Product rather than the first table, because the
            // product DataSet is read by table name.
            var rows = dataSet.Tables[Product].Rows.Count;
            var totalRows = rows;

            while (rows > 0)
            {
                cancellationToken.ThrowIfCancellationRequested();

                this.JobLogger.Info($"Processing products {totalRows - rows + 1} to {totalRows}");
                this.jalteNoRefreshService.ProcessProductDataSet(dataSet);

                // The check ignores case, so "approved" and "Approved" also publish.
                if (status.Equals(ApprovedStatus, StringComparison.OrdinalIgnoreCase))
                {
                    this.JobLogger.Info($"Publishing products {totalRows - rows + 1} to {totalRows}");
                    this.JalteNoApiService.DoPostRequest(this.JalteNoIntegrationConnection, PublishProductsApiPath, JalteNoPublishRequestFactory.GetPublishProductsRequest(dataSet));
                }
                else
                {
                    // Without publishing, the offset advances: for example, pageSize 50 fetches
                    // offsets 0, 50 and 100 until a page comes back empty.
                    page += pageSize;
                }

                json = this.JalteNoApiService.DoGetEntitiesForPublishingRequest(this.JalteNoIntegrationConnection, GetProductsForPublishingApiPath, environment, status, earliestPublishedDate, pageSize, page);
                dataSet = this.GetDataSetFromJsonResult(json);
                rows = dataSet.Tables[Product].Rows.Count;
                totalRows += rows;
            }

            this.JobLogger.Debug("RefreshAndPublishProducts Finished.");
        }

        /// <summary>
        /// Both steps share one open connection because the # temp tables created by the first step
        /// exist only in that connection's session; the second step reads them and drops some of
        /// them.
        /// </summary>
        private void SyncCategoryTreesForRefresh(CancellationToken cancellationToken)
        {
            using (var connection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString))
            {
                // Opened here because the bulk copies and commands below need an open connection
                // and run on it one after another.
                connection.Open();
                // Must run first: it creates and fills the temp tables that the sync step reads.
                this.BulkLoadPimCategoriesIntoWorkTable(connection, cancellationToken);
                this.SyncPimCategoryWorkTablesWithCommerce(connection, cancellationToken);
            }
        }

        /// <summary>
        /// Creates every temp table the sync uses, then fills the PIM-side ones from the API:
        /// category trees, taxonomy-to-website links, websites, category tree properties,
        /// translations, and properties with their values. Each API call yields pages; every page
        /// is written with one bulk copy, and the DataTable is then cleared and reused.
        /// #CategoryWork and #NewCategoryContent are created here but filled later by
        /// SyncPimCategoryWorkTablesWithCommerce.
        /// </summary>
        private void BulkLoadPimCategoriesIntoWorkTable(SqlConnection connection, CancellationToken cancellationToken)
        {
            // Used below to read the cached language codes that translations are checked against.
            var languageRepository = UnitOfWork.GetTypedRepository<ILanguageRepository>();

            // All temp tables are created in one batch. Their primary keys reject a repeated key,
            // such as the same taxonomy and website pair twice, so a bulk copy that carries such a
            // pair fails. #PimTranslationProperties has no key and accepts repeats.
            using (var command = new SqlCommand()
            {
                Connection = connection,
                CommandText = @"
CREATE TABLE #PimCategoryTrees (
    Id UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    ParentId UNIQUEIDENTIFIER NULL,
    Name NVARCHAR(255) NOT NULL,
    Description NVARCHAR(MAX) NOT NULL,
    UrlSegment NVARCHAR(255) NOT NULL,
    ActivateOn DATETIMEOFFSET(7) NULL,
    DeactivateOn DATETIMEOFFSET(7) NULL,
    DisplaySequence INT NOT NULL,
    ExcludedFromDynamicRecommendations BIT NOT NULL,
    MetaDescription NVARCHAR(MAX) NOT NULL,
    MetaKeywords NVARCHAR(MAX) NOT NULL,
    PageTitle NVARCHAR(1024) NOT NULL,
    OpenGraphTitle NVARCHAR(2048) NOT NULL,
    OpenGraphUrl NVARCHAR(2048) NOT NULL,
    OpenGraphImageUrl NVARCHAR(1024) NOT NULL,
    ImageUrlSmall NVARCHAR(1024) NOT NULL,
    SmallImageAssetId UNIQUEIDENTIFIER NULL,
    ImageUrlLarge NVARCHAR(1024) NOT NULL,
    ImageAltText NVARCHAR(1024) NOT NULL,
    CategoryTaxonomyId UNIQUEIDENTIFIER NOT NULL
)

CREATE TABLE #PimCategoryTaxonomies (
    Id UNIQUEIDENTIFIER NOT NULL,
    WebsiteId UNIQUEIDENTIFIER NOT NULL,
    CONSTRAINT PK_PimCategoryTaxonomies PRIMARY KEY (Id, WebsiteId)
)

CREATE TABLE #PimWebsites (
    Id UNIQUEIDENTIFIER NOT NULL,
    BraretiaWebsiteId UNIQUEIDENTIFIER NOT NULL,
    Name NVARCHAR(100) NOT NULL,
    CONSTRAINT PK_PimWebsites PRIMARY KEY (Id, BraretiaWebsiteId)
)

CREATE TABLE #CategoryWork (
    Id UNIQUEIDENTIFIER NULL DEFAULT NEWSEQUENTIALID(),
    WebSiteId UNIQUEIDENTIFIER NOT NULL,
    ParentId UNIQUEIDENTIFIER NULL,
    Name NVARCHAR(255) NOT NULL,
    Html NVARCHAR(MAX) NULL,
    UrlSegment NVARCHAR(255) NOT NULL,
    ContentManagerId UNIQUEIDENTIFIER NULL DEFAULT NEWSEQUENTIALID(),
    ActivateOn DATETIMEOFFSET(7) NULL,
    DeactivateOn DATETIMEOFFSET(7) NULL,
    SortOrder INT NOT NULL,
    ExcludeFromRecommendations BIT NOT NULL,
    MetaDescription NVARCHAR(MAX) NOT NULL,
    MetaKeywords NVARCHAR(MAX) NOT NULL,
    PageTitle NVARCHAR(1024) NOT NULL,
    OpenGraphTitle NVARCHAR(2048) NOT NULL,
    OpenGraphUrl NVARCHAR(2048) NOT NULL,
    OpenGraphImage NVARCHAR(1024) NOT NULL,
    SmallImagePath NVARCHAR(1024) NOT NULL,
    SmallImageAssetId UNIQUEIDENTIFIER NULL,
    LargeImagePath NVARCHAR(1024) NOT NULL,
    ImageAltText NVARCHAR(1024) NOT NULL,
    PimCategoryId UNIQUEIDENTIFIER NOT NULL,
    PimParentId UNIQUEIDENTIFIER NULL,
    CONSTRAINT PK_CategoryWork PRIMARY KEY (WebSiteId, PimCategoryId)
)

CREATE TABLE #NewCategoryContent (
    ContentManagerId UNIQUEIDENTIFIER NOT NULL,
    Html NVARCHAR(MAX) NOT NULL,
    Revision INT NOT NULL,
    LanguageId UNIQUEIDENTIFIER NOT NULL,
    CONSTRAINT PK_NewCategoryContent PRIMARY KEY (ContentManagerId, LanguageId)
)

CREATE TABLE #PimCategoryTreeProperties (
    CategoryTreeId UNIQUEIDENTIFIER NOT NULL,
    SortOrder INT NOT NULL,
    PropertyName NVARCHAR(255) NOT NULL,
    CONSTRAINT PK_PimCategoryTreeProperties PRIMARY KEY (CategoryTreeId, PropertyName)
)

CREATE TABLE #PimTranslationProperties (
    ParentTable NVARCHAR(100) NOT NULL,
    ParentId UNIQUEIDENTIFIER NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    LanguageCode NVARCHAR(100) NOT NULL,
    TranslatedValue NVARCHAR(2048) NULL
)

CREATE TABLE #PimProperty (
    Id UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    Name NVARCHAR(255) NOT NULL
)

CREATE TABLE #PimPropertyValue (
    Id UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    PropertyName NVARCHAR(255) NOT NULL,
    Value NVARCHAR(255) NOT NULL
)
",
            })
            {
                // The CREATE TABLE batch runs before any bulk copy, since SqlBulkCopy needs the
                // destination table to exist.
                command.ExecuteNonQuery();

                // One SqlBulkCopy serves every destination. Before each new table, its
                // DestinationTableName is set and its ColumnMappings are cleared and rebuilt,
                // because mappings left from the previous table would name columns the new one
                // lacks.
                using (var bulkInsert = new SqlBulkCopy(connection))
                {
                    // Mappings pair DataTable columns with temp table columns by name.
                    bulkInsert.DestinationTableName = "#PimCategoryTrees";
                    bulkInsert.ColumnMappings.Add("Id", "Id");
                    bulkInsert.ColumnMappings.Add("ParentId", "ParentId");
                    bulkInsert.ColumnMappings.Add("Name", "Name");
                    bulkInsert.ColumnMappings.Add("Description", "Description");
                    bulkInsert.ColumnMappings.Add("UrlSegment", "UrlSegment");
                    bulkInsert.ColumnMappings.Add("ActivateOn", "ActivateOn");
                    bulkInsert.ColumnMappings.Add("DeactivateOn", "DeactivateOn");
                    bulkInsert.ColumnMappings.Add("DisplaySequence", "DisplaySequence");
                    bulkInsert.ColumnMappings.Add("ExcludedFromDynamicRecommendations", "ExcludedFromDynamicRecommendations");
                    bulkInsert.ColumnMappings.Add("MetaDescription", "MetaDescription");
                    bulkInsert.ColumnMappings.Add("MetaKeywords", "MetaKeywords");
                    bulkInsert.ColumnMappings.Add("PageTitle", "PageTitle");
                    bulkInsert.ColumnMappings.Add("OpenGraphTitle", "OpenGraphTitle");
                    bulkInsert.ColumnMappings.Add("OpenGraphUrl", "OpenGraphUrl");
                    bulkInsert.ColumnMappings.Add("OpenGraphImageUrl", "OpenGraphImageUrl");
                    bulkInsert.ColumnMappings.Add("ImageUrlSmall", "ImageUrlSmall");
                    bulkInsert.ColumnMappings.Add("SmallImageAssetId", "SmallImageAssetId");
                    bulkInsert.ColumnMappings.Add("ImageUrlLarge", "ImageUrlLarge");
                    bulkInsert.ColumnMappings.Add("ImageAltText", "ImageAltText");
                    bulkInsert.ColumnMappings.Add("CategoryTaxonomyId", "CategoryTaxonomyId");

                    // Columns mirror #PimCategoryTrees; a nullable column holds DBNull when the
                    // PIM value is missing.
                    var dataTable = new DataTable();
                    dataTable.Columns.AddRange(new[]
                    {
                        new DataColumn("Id", typeof(Guid)),
                        new DataColumn("ParentId", typeof(Guid)) { AllowDBNull = true },
                        new DataColumn("Name", typeof(string)),
                        new DataColumn("Description", typeof(string)),
                        new DataColumn("UrlSegment", typeof(string)),
                        new DataColumn("ActivateOn", typeof(DateTimeOffset)),
                        new DataColumn("DeactivateOn", typeof(DateTimeOffset)) { AllowDBNull = true },
                        new DataColumn("DisplaySequence", typeof(int)),
                        new DataColumn("ExcludedFromDynamicRecommendations", typeof(bool)),
                        new DataColumn("MetaDescription", typeof(string)),
                        new DataColumn("MetaKeywords", typeof(string)),
                        new DataColumn("PageTitle", typeof(string)),
                        new DataColumn("OpenGraphTitle", typeof(string)),
                        new DataColumn("OpenGraphUrl", typeof(string)),
                        new DataColumn("OpenGraphImageUrl", typeof(string)),
                        new DataColumn("ImageUrlSmall", typeof(string)),
                        new DataColumn("SmallImageAssetId", typeof(Guid)) { AllowDBNull = true },
                        new DataColumn("ImageUrlLarge", typeof(string)),
                        new DataColumn("ImageAltText", typeof(string)),
                        new DataColumn("CategoryTaxonomyId", typeof(Guid)),
                    });

                    // Distinct taxonomy ids seen on any tree; after the trees are loaded, only
                    // these referenced taxonomies are fetched.
                    var taxonomies = new HashSet<Guid>();
                    // Returns pages of category trees; each inner sequence is one page.
                    var categoryTrees = this.JalteNoApiService.GetPimCategories(this.JalteNoIntegrationConnection, cancellationToken);
                    foreach (var category in categoryTrees)
                    {
                        // Rows for one page build up here before the single write after this loop.
                        foreach (var tree in category)
                        {
                            var row = dataTable.NewRow();
                            row["Id"] = tree.Id;
                            // A missing nullable value is stored as DBNull.Value, which is how a
                            // DataRow represents a database NULL.
                            row["ParentId"] = tree.ParentId.HasValue ? (object)tree.ParentId.Value : DBNull.Value;
                            row["Name"] = tree.Name;
                            // Missing text becomes an empty string because these temp table
                            // columns are NOT NULL.
                            row["Description"] = tree.Description ?? string.Empty;
                            row["UrlSegment"] = tree.UrlSegment;
                            row["ActivateOn"] = tree.ActivateOn;
                            row["DeactivateOn"] = tree.DeactivateOn.HasValue ? (object)tree.DeactivateOn : DBNull.Value;
                            row["DisplaySequence"] = tree.DisplaySequence;
                            row["ExcludedFromDynamicRecommendations"] = tree.ExcludedFromDynamicRecommendations;
                            row["MetaDescription"] = tree.MetaDescription ?? string.Empty;
                            row["MetaKeywords"] = tree.MetaKeywords ?? string.Empty;
                            row["PageTitle"] = tree.PageTitle ?? string.Empty;
                            row["OpenGraphTitle"] = tree.OpenGraphTitle ?? string.Empty;
                            row["OpenGraphUrl"] = tree.OpenGraphUrl ?? string.Empty;
                            // The Open Graph image uses that asset's large URL, while the small
                            // image path uses the small asset's medium URL.
                            row["OpenGraphImageUrl"] = tree.OpenGraphImage?.UrlLarge ?? string.Empty;
                            row["ImageUrlSmall"] = tree.SmallImageAsset?.UrlMedium ?? string.Empty;
                            // SmallImageAssetId is kept so that translated alt text for that asset
                            // can later be matched to this category.
                            row["SmallImageAssetId"] = tree.SmallImageAsset != null ? (object)tree.SmallImageAsset.Id : DBNull.Value;

                            // The large image path stays empty unless the asset exists and has a
                            // non-blank large URL.
                            if (tree.LargeImageAsset != null && tree.LargeImageAsset.UrlLarge.IsNotBlank())
                            {
                                // For an asset that is not external, _lg in the URL is replaced by
                                // _org ignoring case, so shoe_lg.jpg becomes shoe_org.jpg;
                                // external URLs are used as they are.
                                row["ImageUrlLarge"] = tree.LargeImageAsset.IsExternal ? tree.LargeImageAsset.UrlLarge : tree.LargeImageAsset.UrlLarge.ReplaceIgnoreCase("_lg", "_org");
                            }
                            else
                            {
                                row["ImageUrlLarge"] = string.Empty;
                            }

                            // Alt text comes from the small image asset, not the large one.
                            row["ImageAltText"] = tree.SmallImageAsset?.AltText ?? string.Empty;
                            // CategoryTaxonomy is read without a null check, so each tree has to
                            // carry a taxonomy.
                            row["CategoryTaxonomyId"] = tree.CategoryTaxonomy.Id;

                            // The HashSet keeps each taxonomy id once, however many trees share
                            // it.
                            taxonomies.Add(tree.CategoryTaxonomy.Id);

                            dataTable.Rows.Add(row);
                        }

                        // Each API page is written and then cleared, so the DataTable holds at
                        // most one page of rows.
                        bulkInsert.WriteToServer(dataTable);
                        dataTable.Rows.Clear();
                    }

                    // Switches the shared bulk copy to #PimCategoryTaxonomies; clearing the
                    // mappings removes the tree columns.
                    bulkInsert.DestinationTableName = "#PimCategoryTaxonomies";
                    bulkInsert.ColumnMappings.Clear();
                    bulkInsert.ColumnMappings.Add("Id", "Id");
                    bulkInsert.ColumnMappings.Add("WebsiteId", "WebsiteId");

                    dataTable = new DataTable();
                    dataTable.Columns.AddRange(new[]
                    {
                        new DataColumn("Id", typeof(Guid)),
                        new DataColumn("WebsiteId", typeof(Guid)),
                    });

                    // Collects every website id referenced by any taxonomy, for the website lookup
                    // below.
                    var websites = new HashSet<Guid>();
                    // The distinct taxonomy ids are sent to the API in groups produced by
                    // Batch(50).
                    foreach (var batch in taxonomies.Batch(50))
                    {
                        foreach (var taxonomyBatch in this.JalteNoApiService.GetPimCategoryTaxonomies(batch, this.JalteNoIntegrationConnection, cancellationToken))
                        {
                            foreach (var taxonomy in taxonomyBatch)
                            {
                                // A taxonomy's website links come from two sources: those embedded
                                // in the taxonomy and those returned by GetPimTaxonomyWebsites.
                                // Both go into the same table and the same website set.
                                foreach (var cw in taxonomy.Websites)
                                {
                                    var row = dataTable.NewRow();
                                    row["Id"] = taxonomy.Id;
                                    row["WebsiteId"] = cw.WebsiteId;
                                    dataTable.Rows.Add(row);
                                    websites.Add(cw.WebsiteId);
                                }

                                foreach (var websiteIds in this.JalteNoApiService.GetPimTaxonomyWebsites(taxonomy, this.JalteNoIntegrationConnection, cancellationToken))
                                {
                                    foreach (var cw in websiteIds)
                                    {
                                        var row = dataTable.NewRow();
                                        row["Id"] = taxonomy.Id;
                                        row["WebsiteId"] = cw.WebsiteId;
                                        dataTable.Rows.Add(row);
                                        websites.Add(cw.WebsiteId);
                                    }
                                }
                            }

                            // Written once per taxonomy page, after the links of every taxonomy in
                            // that page have been gathered.
                            bulkInsert.WriteToServer(dataTable);
                            dataTable.Rows.Clear();
                        }
                    }

                    // #PimWebsites receives the PIM id, BraretiaWebsiteId and name of each
                    // referenced website.
                    bulkInsert.DestinationTableName = "#PimWebsites";
                    bulkInsert.ColumnMappings.Clear();
                    bulkInsert.ColumnMappings.Add("Id", "Id");
                    bulkInsert.ColumnMappings.Add("BraretiaWebsiteId", "BraretiaWebsiteId");
                    bulkInsert.ColumnMappings.Add("Name", "Name");

                    dataTable = new DataTable();
                    dataTable.Columns.AddRange(new[]
                    {
                        new DataColumn("Id", typeof(Guid)),
                        new DataColumn("BraretiaWebsiteId", typeof(Guid)),
                        new DataColumn("Name", typeof(string)),

                    });

                    // Only the websites collected from the taxonomy links are requested.
                    foreach (var websiteBatch in this.JalteNoApiService.GetPimWebsites(websites, this.JalteNoIntegrationConnection, cancellationToken))
                    {
                        foreach (var website in websiteBatch)
                        {
                            var row = dataTable.NewRow();
                            row["Id"] = website.Id;
                            // BraretiaWebsiteId is the store-side website id that the PIM keeps for its
                            // website. The merge step uses it to correct the stored name before
                            // categories are matched by name.
                            row["BraretiaWebsiteId"] = website.BraretiaWebsiteId;
                            row["Name"] = website.Name;
                            dataTable.Rows.Add(row);
                        }

                        bulkInsert.WriteToServer(dataTable);
                        dataTable.Rows.Clear();
                    }

                    // Each row records a property attached to a category tree, with its sort
                    // order. The property is stored by name, and that name is how it is later
                    // matched to dbo.AttributeType.
                    bulkInsert.DestinationTableName = "#PimCategoryTreeProperties";
                    bulkInsert.ColumnMappings.Clear();
                    bulkInsert.ColumnMappings.Add("CategoryTreeId", "CategoryTreeId");
                    bulkInsert.ColumnMappings.Add("SortOrder", "SortOrder");
                    bulkInsert.ColumnMappings.Add("PropertyName", "PropertyName");

                    dataTable = new DataTable();
                    dataTable.Columns.AddRange(new[]
                    {
                        new DataColumn("CategoryTreeId", typeof(Guid)),
                        new DataColumn("SortOrder", typeof(int)),
                        new DataColumn("PropertyName", typeof(string)),
                    });

                    foreach (var properties in this.JalteNoApiService.GetPimCategoryProperties(this.JalteNoIntegrationConnection, cancellationToken))
                    {
                        foreach (var property in properties)
                        {
                            var row = dataTable.NewRow();
                            row["CategoryTreeId"] = property.CategoryTreeId;
                            row["SortOrder"] = property.SortOrder;
                            // Each item must carry its Property; only the property's Name is
                            // stored.
                            row["PropertyName"] = property.Property.Name;
                            dataTable.Rows.Add(row);
                        }

                        bulkInsert.WriteToServer(dataTable);
                        dataTable.Rows.Clear();
                    }

                    // Translations are stored under the table and field names that the merge batch
                    // later filters on.
                    bulkInsert.DestinationTableName = "#PimTranslationProperties";
                    bulkInsert.ColumnMappings.Clear();
                    bulkInsert.ColumnMappings.Add("ParentTable", "ParentTable");
                    bulkInsert.ColumnMappings.Add("ParentId", "ParentId");
                    bulkInsert.ColumnMappings.Add("Name", "Name");
                    bulkInsert.ColumnMappings.Add("LanguageCode", "LanguageCode");
                    bulkInsert.ColumnMappings.Add("TranslatedValue", "TranslatedValue");

                    dataTable = new DataTable();
                    dataTable.Columns.AddRange(new[]
                    {
                        new DataColumn("ParentTable", typeof(string)),
                        new DataColumn("ParentId", typeof(Guid)),
                        new DataColumn("Name", typeof(string)),
                        new DataColumn("LanguageCode", typeof(string)),
                        new DataColumn("TranslatedValue", typeof(string)) { AllowDBNull = true },
                    });

                    // Language codes known locally; a translation with a code outside this set is
                    // still loaded but reported.
                    var cachedLanguages = languageRepository.GetCachedLanguages().Select(lang => lang.LanguageCode).ToHashSet();
                    // Collects each unknown code once, for a single warning after all pages are
                    // read.
                    var unusedLanguages = new HashSet<string>();

                    foreach (var translations in this.JalteNoApiService.GetPimCategoryTranslationProperties(this.JalteNoIntegrationConnection, cancellationToken))
                    {
                        foreach (var translation in translations)
                        {
                            // A translation without a language, or with a blank language code, is
                            // dropped.
                            if (translation.Language != null && translation.Language.LanguageCode.IsNotBlank())
                            {
                                // An unknown code does not stop the row from loading; it finds no
                                // dbo.Language row in the later SQL joins, so it has no effect
                                // there.
                                if (!cachedLanguages.Contains(translation.Language.LanguageCode) && !unusedLanguages.Contains(translation.Language.LanguageCode))
                                {
                                    unusedLanguages.Add(translation.Language.LanguageCode);
                                }

                                var row = dataTable.NewRow();

                                // ParentTable and Name are compared after ToLower, so PIM casing
                                // does not matter. Category tree fields map to category:
                                // description becomes content, name becomes shortDescription, and
                                // any other field keeps its PIM name.
                                if (translation.ParentTable.ToLower() == "categorytree")
                                {
                                    row["ParentTable"] = "category";
                                    row["Name"] = translation.Name.ToLower() switch
                                    {
                                        "description" => "content",
                                        "name" => "shortDescription",
                                        _ => translation.Name,
                                    };
                                }
                                else if (translation.ParentTable.ToLower() == "asset" && translation.Name.ToLower() == "alttext")
                                {
                                    // Asset alt text is filed under category while ParentId still
                                    // holds the asset id; the merge later links it to a category
                                    // through #CategoryWork.SmallImageAssetId.
                                    row["ParentTable"] = "category";
                                    row["Name"] = "imageAltText";
                                }
                                else if (translation.ParentTable.ToLower() == "property" && translation.Name.ToLower() == "displayname")
                                {
                                    // Property display names become attributeType labels, keyed by
                                    // the PIM property id.
                                    row["ParentTable"] = "attributeType";
                                    row["Name"] = "label";
                                }
                                else if (translation.ParentTable.ToLower() == "propertyvalue" && translation.Name.ToLower() == "name")
                                {
                                    // Property value names become attributeValue values, keyed by
                                    // the PIM property value id.
                                    row["ParentTable"] = "attributeValue";
                                    row["Name"] = "value";
                                }
                                else
                                {
                                    continue;
                                }

                                // Rows that match none of the mappings above are skipped,
                                // because ParentTable and Name are NOT NULL in the work table.
                                row["ParentId"] = translation.ParentId;
                                // The language code is kept as text; SQL turns it into a
                                // LanguageId by joining dbo.Language.
                                row["LanguageCode"] = translation.Language.LanguageCode;
                                // TranslatedValue may be null, which the temp table allows.
                                row["TranslatedValue"] = translation.TranslatedValue != null ? (object)translation.TranslatedValue : DBNull.Value;
                                dataTable.Rows.Add(row);
                            }
                        }

                        // One bulk copy per API page of translations.
                        bulkInsert.WriteToServer(dataTable);
                        dataTable.Rows.Clear();
                    }

                    // Unknown codes are listed comma-separated in a single warning, for example
                    // de-DE,fr-CA.
                    if (unusedLanguages.Any())
                    {
                        this.JobLogger.Warning($"Found translated values for the following PIM languages, but could not find matching languages in Commerce.\r\n{string.Join(",", unusedLanguages)}");
                    }

                    // Two tables are filled together. #PimProperty gets each property's id and
                    // name, and #PimPropertyValue gets each value with its property's name, which
                    // is how values are later matched to AttributeType and AttributeValue.
                    var propertyTable = new DataTable();
                    propertyTable.Columns.AddRange(new[]
                    {
                        new DataColumn("Id", typeof(Guid)),
                        new DataColumn("Name", typeof(string)),
                    });

                    var propertyValueTable = new DataTable();
                    propertyValueTable.Columns.AddRange(new[]
                    {
                        new DataColumn("Id", typeof(Guid)),
                        new DataColumn("PropertyName", typeof(string)),
                        new DataColumn("Value", typeof(string)),
                    });

                    // Pages of PIM attributes; an attribute's values come partly embedded in it
                    // and partly from a separate call per attribute.
                    foreach (var attributes in this.JalteNoApiService.GetPimAttributes(this.JalteNoIntegrationConnection, cancellationToken))
                    {
                        foreach (var attribute in attributes)
                        {
                            var row = propertyTable.NewRow();
                            row["Id"] = attribute.Id;
                            row["Name"] = attribute.Name;
                            propertyTable.Rows.Add(row);

                            // Embedded values are staged first.
                            foreach (var value in attribute.PropertyValues)
                            {
                                row = propertyValueTable.NewRow();
                                row["Id"] = value.Id;
                                row["PropertyName"] = attribute.Name;
                                row["Value"] = value.Value;
                                propertyValueTable.Rows.Add(row);
                            }

                            // Mappings are reset here, inside the loop, because the end of each
                            // outer page switches the same bulk copy to #PimProperty.
                            bulkInsert.DestinationTableName = "#PimPropertyValue";
                            bulkInsert.ColumnMappings.Clear();
                            bulkInsert.ColumnMappings.Add("Id", "Id");
                            bulkInsert.ColumnMappings.Add("PropertyName", "PropertyName");
                            bulkInsert.ColumnMappings.Add("Value", "Value");

                            // Embedded values are written and cleared before more are fetched, so
                            // the staging table starts empty for the paged values below.
                            bulkInsert.WriteToServer(propertyValueTable);
                            propertyValueTable.Rows.Clear();

                            // Further pages of values for this attribute; each page is written and
                            // cleared on its own.
                            foreach (var propertyValues in this.JalteNoApiService.GetPimAttributeValues(attribute, this.JalteNoIntegrationConnection, cancellationToken))
                            {
                                foreach (var value in propertyValues)
                                {
                                    row = propertyValueTable.NewRow();
                                    row["Id"] = value.Id;
                                    row["PropertyName"] = attribute.Name;
                                    row["Value"] = value.Value;
                                    propertyValueTable.Rows.Add(row);
                                }

                                bulkInsert.WriteToServer(propertyValueTable);
                                propertyValueTable.Rows.Clear();
                            }
                        }

                        // After every attribute of a page is handled, their property rows go to
                        // #PimProperty in one write.
                        bulkInsert.DestinationTableName = "#PimProperty";
                        bulkInsert.ColumnMappings.Clear();
                        bulkInsert.ColumnMappings.Add("Id", "Id");
                        bulkInsert.ColumnMappings.Add("Name", "Name");

                        bulkInsert.WriteToServer(propertyTable);
                        propertyTable.Rows.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Runs three SQL batches on the shared connection. The first checks websites, the second
        /// builds #CategoryWork and reads current content, and the third is a single transactional
        /// batch that merges categories, content, attribute types and translations. Between the
        /// second and third batches, C# works out which content needs a new revision and
        /// bulk-copies those revisions into #NewCategoryContent.
        /// </summary>
        private void SyncPimCategoryWorkTablesWithCommerce(SqlConnection connection, CancellationToken token)
        {
            var languageRepository = UnitOfWork.GetTypedRepository<ILanguageRepository>();
            var personaRepository = UnitOfWork.GetTypedRepository<IPersonaRepository>();
            // The default language and persona scope the content read and the new content rows.
            var defaultLanguage = languageRepository.GetCachedDefault();
            var defaultPersona = personaRepository.GetCachedDefault();

            // Receives the current content together with the proposed NewHtml; NewHtml may be null
            // when a translation has no value.
            var dataTable = new DataTable();
            dataTable.Columns.AddRange(new[]
            {
                new DataColumn("ContentManagerId", typeof(Guid)),
                new DataColumn("Html", typeof(string)),
                new DataColumn("NewHtml", typeof(string)) { AllowDBNull = true },
                new DataColumn("Revision", typeof(int)),
                new DataColumn("LanguageId", typeof(Guid)),
            });

            // Holds only the revisions to add, in the shape of #NewCategoryContent.
            var newContent = new DataTable();
            newContent.Columns.AddRange(new[]
            {
                new DataColumn("ContentManagerId", typeof(Guid)),
                new DataColumn("Html", typeof(string)),
                new DataColumn("Revision", typeof(int)),
                new DataColumn("LanguageId", typeof(Guid)),
            });

            // First batch. The SELECT lists PIM websites that match no dbo.WebSite row by id or by
            // name. The UPDATE then replaces a PIM website's name with the dbo.WebSite name
            // wherever BraretiaWebsiteId matches, because the next batch joins categories to
            // websites by name.
            using (var command = new SqlCommand
            {
                Connection = connection,
                CommandText = @"
SELECT Name
FROM #PimWebsites pimWebsite
WHERE NOT EXISTS (
    SELECT Id
    FROM dbo.WebSite website
    WHERE website.Id = pimWebsite.BraretiaWebsiteId
        OR website.Name = pimWebsite.Name
)

UPDATE pimWebsite
SET pimWebsite.Name = website.Name
FROM #PimWebsites pimWebsite
JOIN dbo.WebSite website ON pimWebsite.BraretiaWebsiteId = website.Id
",
            })
            {
                var missingWebsites = new DataTable();
                using (var warningReader = command.ExecuteReader())
                {
                    // The rows are loaded into a DataTable so the reader is closed before the same
                    // command runs again.
                    missingWebsites.Load(warningReader);
                }

                // Names of PIM websites that match nothing in dbo.WebSite.
                var warnings = missingWebsites.AsEnumerable().Select(row => row.Field<string>("Name")).ToArray();
                missingWebsites.Rows.Clear();
                missingWebsites.Columns.Clear();
                if (warnings.Any())
                {
                    // Categories of these websites are left out, since the next batch keeps only
                    // categories whose website name is found.
                    this.JobLogger.Warning($"Found categories for the following PIM websites, but could not find matching websites in Commerce.\r\n{string.Join(",", warnings)}");
                }

                // Second batch builds #CategoryWork: one row per category and matched website,
                // with Id and ContentManagerId taking new NEWSEQUENTIALID values by default.
                // Existing category ids are then resolved in order: by PimCategoryId, then root
                // categories by name, then children level by level by name under their resolved
                // parent. Remaining children get their parent's Id, existing categories are
                // stamped with their PimCategoryId, and rows clashing on website, parent and
                // UrlSegment are removed. Finally it selects current content for the matched
                // categories.
                command.CommandText = @"
INSERT #CategoryWork
    (WebSiteId,
    Name,
    Html,
    UrlSegment,
    ActivateOn,
    DeactivateOn,
    SortOrder,
    ExcludeFromRecommendations,
    MetaDescription,
    MetaKeywords,
    PageTitle,
    OpenGraphTitle,
    OpenGraphUrl,
    OpenGraphImage,
    SmallImagePath,
    SmallImageAssetId,
    LargeImagePath,
    ImageAltText,
    PimCategoryId,
    PimParentId)
SELECT
    website.Id,
    tree.Name,
    tree.Description,
    tree.UrlSegment,
    tree.ActivateOn,
    tree.DeactivateOn,
    tree.DisplaySequence,
    tree.ExcludedFromDynamicRecommendations,
    tree.MetaDescription,
    tree.MetaKeywords,
    tree.PageTitle,
    tree.OpenGraphTitle,
    tree.OpenGraphUrl,
    tree.OpenGraphImageUrl,
    tree.ImageUrlSmall,
    tree.SmallImageAssetId,
    tree.ImageUrlLarge,
    tree.ImageAltText,
    tree.Id,
    tree.ParentId
FROM #PimCategoryTrees tree
JOIN #PimCategoryTaxonomies taxonomy ON tree.CategoryTaxonomyId = taxonomy.Id
JOIN #PimWebsites pimWebsite ON taxonomy.WebsiteId = pimWebsite.Id
JOIN dbo.WebSite website ON pimWebsite.Name = website.Name

DROP TABLE #PimCategoryTaxonomies
DROP TABLE #PimCategoryTrees
DROP TABLE #PimWebsites

UPDATE work
SET work.Id = category.Id
FROM #CategoryWork work
JOIN dbo.Category category
    ON work.WebSiteId = category.WebSiteId
    AND work.PimCategoryId = category.PimCategoryId

UPDATE work
SET work.Id = category.Id
FROM #CategoryWork work
JOIN dbo.Category category
    ON work.WebSiteId = category.WebSiteId
    AND work.Name = category.Name
    AND work.PimParentId IS NULL
    AND category.ParentId IS NULL
    AND work.Id != category.Id

WHILE 1=1
BEGIN
    UPDATE child
    SET child.Id = category.Id,
        child.ParentId = parent.Id
    FROM #CategoryWork child
    JOIN #CategoryWork parent
        ON child.PimParentId = parent.PimCategoryId
        AND child.WebSiteId = parent.WebSiteId
    JOIN dbo.Category category
        ON child.WebSiteId = category.WebSiteId
        AND parent.Id = category.ParentId
        AND child.Name = category.Name
        AND child.Id != category.Id
    WHERE child.ParentId IS NULL

    IF @@ROWCOUNT = 0
        BREAK
END

UPDATE child
SET child.ParentId = parent.Id
FROM #CategoryWork child
JOIN #CategoryWork parent
    ON child.PimParentId = parent.PimCategoryId
    AND child.WebSiteId = parent.WebSiteId
WHERE child.ParentId IS NULL

UPDATE category
SET category.PimCategoryId = work.PimCategoryId
FROM dbo.Category category
JOIN #CategoryWork work ON category.Id = work.Id
    WHERE category.PimCategoryId IS NULL
    OR category.PimCategoryId != work.PimCategoryId

DELETE work
FROM #CategoryWork work
JOIN #CategoryWork self
    ON work.WebSiteId = self.WebSiteId
    AND work.ParentId = self.ParentId
    AND work.UrlSegment = self.UrlSegment
WHERE work.PimCategoryId <> self.PimCategoryId

SELECT
    content.ContentManagerId,
    content.Html,
    NewHtml = work.Html,
    content.Revision,
    content.PersonaId,
    content.LanguageId
FROM #CategoryWork work
JOIN dbo.Category category ON work.Id = category.Id
JOIN dbo.Content content ON category.ContentManagerId = content.ContentManagerId
WHERE content.PersonaId = @personaId
    AND content.LanguageId = @languageId
    AND content.DeviceType = @deviceType
UNION ALL
SELECT
    content.ContentManagerId,
    content.Html,
    NewHtml = pim.TranslatedValue,
    content.Revision,
    content.PersonaId,
    LanguageId = lang.Id
FROM #PimTranslationProperties pim
JOIN dbo.Language lang ON pim.LanguageCode = lang.LanguageCode
JOIN dbo.Category category ON pim.ParentId = category.PimCategoryId
JOIN dbo.Content content ON category.ContentManagerId = content.ContentManagerId AND lang.Id = content.LanguageId
WHERE pim.ParentTable = 'category'
    AND pim.Name = 'content'
    AND content.DeviceType = @deviceType
";

                // In the batch above, the WHILE loop resolves one tree level per pass: once roots
                // are matched, pass one matches their children and pass two their grandchildren.
                // It stops when a pass updates no rows, and child.Id != category.Id keeps rows
                // that already hold the matched Id from counting again.
                command.Parameters.AddWithValue("personaId", defaultPersona.Id);
                // The duplicate DELETE above compares ParentId with =, so root rows, whose
                // ParentId is NULL, never match it. For a non-root clash, both rows of the pair
                // are removed, because each one joins to the other.
                command.Parameters.AddWithValue("languageId", defaultLanguage.Id);
                // These three parameters serve the content SELECT and stay on the command for the
                // final batch, which uses them too.
                command.Parameters.AddWithValue("deviceType", DeviceTypeProvider.DeviceType.Browser.ToString());

                // Find all content that is missing a new revision.
                // Content will be copied to a temp table because the pim translation properties join produces multiple results for categories with default and alt language content
                // These rows will then be updated to have the new revision number
                using (var contentReader = command.ExecuteReader())
                {
                    // The first part of the UNION pairs each matched category's content for the
                    // default persona and language with the category description as NewHtml. The
                    // second pairs content in each language with the PIM translated content, with
                    // no persona filter.
                    dataTable.Load(contentReader);
                }

                // Grouping by ContentManagerId and LanguageId lets each pair yield at most one new
                // revision.
                foreach (var row in dataTable.AsEnumerable()
                    .GroupBy(row => new { ContentManagerId = row.Field<Guid>("ContentManagerId"), LanguageId = row.Field<Guid>("LanguageId") })
                    .Select(group =>
                    {
                        // The group's highest revision is the one compared and raised. For
                        // example, revisions 2 and 4 give 4, and if its Html differs from NewHtml,
                        // the new row gets revision 5.
                        var row = group.OrderByDescending(row => row.Field<int>("Revision")).First();
                        // A null NewHtml becomes an empty string; otherwise HTML entities are
                        // decoded before the comparison, so &lt;p&gt; becomes <p>.
                        if (row.IsNull("NewHtml"))
                        {
                            row["NewHtml"] = string.Empty;
                        }
                        else
                        {
                            row["NewHtml"] = HttpUtility.HtmlDecode(row.Field<string>("NewHtml"));
                        }

                        return row;
                    })
                    .Where(row => row.Field<string>("Html") != row.Field<string>("NewHtml"))
                    .Select(row =>
                    {
                        // Only rows whose current Html differs from NewHtml reach this step, so
                        // identical content gets no new revision; the revision is raised by one on
                        // the loaded row itself.
                        row["Revision"] = row.Field<int>("Revision") + 1;
                        return row;
                    }))
                {
                    // Copies the chosen values into newContent; the old Html is not carried over.
                    var contentRow = newContent.NewRow();
                    contentRow["ContentManagerId"] = row.Field<Guid>("ContentManagerId");
                    contentRow["Html"] = row.Field<string>("NewHtml");
                    contentRow["Revision"] = row.Field<int>("Revision");
                    contentRow["LanguageId"] = row.Field<Guid>("LanguageId");
                    newContent.Rows.Add(contentRow);
                }

                // #NewCategoryContent is keyed on ContentManagerId and LanguageId, matching the
                // grouping above, so each pair arrives at most once.
                using var pimContentUpdate = new SqlBulkCopy(connection);
                pimContentUpdate.DestinationTableName = "#NewCategoryContent";
                pimContentUpdate.ColumnMappings.Add("ContentManagerId", "ContentManagerId");
                pimContentUpdate.ColumnMappings.Add("Html", "Html");
                pimContentUpdate.ColumnMappings.Add("Revision", "Revision");
                pimContentUpdate.ColumnMappings.Add("LanguageId", "LanguageId");
                pimContentUpdate.WriteToServer(newContent);

                // Third batch. It indexes the translation temp table, then MERGEs #CategoryWork
                // into dbo.Category on WebSiteId and PimCategoryId. Matches are updated, new
                // categories are inserted with their work Id and ContentManagerId, and every
                // dbo.Category row with no work row gets DeactivateOn set to @now. It then adds
                // missing ContentManager rows, the new revisions, first revisions and first
                // revisions per language. It also merges CategoryAttributeType and merges
                // translations into TranslationProperty.
                command.CommandText = @"
CREATE NONCLUSTERED INDEX IX_PimTranslationProperties_Cover ON #PimTranslationProperties
(ParentTable, ParentId, Name, LanguageCode, TranslatedValue)

MERGE dbo.Category AS target
USING
(SELECT
    Id,
    WebSiteId,
    ParentId,
    Name,
    UrlSegment,
    ContentManagerId,
    ActivateOn,
    DeactivateOn,
    SortOrder,
    ExcludeFromRecommendations,
    MetaDescription,
    MetaKeywords,
    PageTitle,
    OpenGraphTitle,
    OpenGraphUrl,
    OpenGraphImage,
    SmallImagePath,
    LargeImagePath,
    ImageAltText,
    PimCategoryId
FROM #CategoryWork) AS source
    (Id,
    WebSiteId,
    ParentId,
    Name,
    UrlSegment,
    ContentManagerId,
    ActivateOn,
    DeactivateOn,
    SortOrder,
    ExcludeFromRecommendations,
    MetaDescription,
    MetaKeywords,
    PageTitle,
    OpenGraphTitle,
    OpenGraphUrl,
    OpenGraphImage,
    SmallImagePath,
    LargeImagePath,
    ImageAltText,
    PimCategoryId)
ON (target.WebSiteId = source.WebSiteId AND target.PimCategoryId = source.PimCategoryId)
WHEN MATCHED THEN
    UPDATE
    SET target.Name = source.Name,
        target.ShortDescription = source.Name,
        target.ParentId = source.ParentId,
        target.UrlSegment = source.UrlSegment,
        target.ActivateOn = source.ActivateOn,
        target.DeactivateOn = source.DeactivateOn,
        target.SortOrder = source.SortOrder,
        target.ExcludeFromRecommendations = source.ExcludeFromRecommendations,
        target.MetaDescription = source.MetaDescription,
        target.MetaKeywords = source.MetaKeywords,
        target.PageTitle = source.PageTitle,
        target.OpenGraphTitle = source.OpenGraphTitle,
        target.OpenGraphUrl = source.OpenGraphUrl,
        target.OpenGraphImage = source.OpenGraphImage,
        target.SmallImagePath = source.SmallImagePath,
        target.LargeImagePath = source.LargeImagePath,
        target.ImageAltText = source.ImageAltText,
        target.ModifiedOn = @now,
        target.ModifiedBy = 'Pim Refresh'
WHEN NOT MATCHED THEN
    INSERT
        (Id, WebSiteId, ParentId, Name, ShortDescription, UrlSegment, ContentManagerId, ActivateOn, DeactivateOn, SortOrder, ExcludeFromRecommendations, MetaDescription, MetaKeywords, PageTitle, OpenGraphTitle, OpenGraphUrl, OpenGraphImage, SmallImagePath, LargeImagePath, ImageAltText, PimCategoryId, CreatedBy, ModifiedOn, ModifiedBy)
    VALUES
        (source.Id,
        source.WebSiteId,
        source.ParentId,
        source.Name,
        source.Name,
        source.UrlSegment,
        source.ContentManagerId,
        source.ActivateOn,
        source.DeactivateOn,
        source.SortOrder,
        source.ExcludeFromRecommendations,
        source.MetaDescription,
        source.MetaKeywords,
        source.PageTitle,
        source.OpenGraphTitle,
        source.OpenGraphUrl,
        source.OpenGraphImage,
        source.SmallImagePath,
        source.LargeImagePath,
        source.ImageAltText,
        source.PimCategoryId,
        'Pim Refresh',
        @now,
        'Pim Refresh')
WHEN NOT MATCHED BY SOURCE THEN
    UPDATE
    SET target.DeactivateOn = @now,
        target.ModifiedOn = @now,
        target.ModifiedBy = 'Pim Refresh';

INSERT dbo.ContentManager
    (Id, Name, CreatedBy, ModifiedOn, ModifiedBy)
SELECT
    category.ContentManagerId,
    'Category',
    'Pim Refresh',
    @now,
    'Pim Refresh'
FROM #CategoryWork work
JOIN dbo.Category category ON work.Id = category.Id
WHERE NOT EXISTS (
    SELECT contentManager.Id
    FROM dbo.ContentManager contentManager
    WHERE contentManager.Id = category.ContentManagerId
)

INSERT dbo.Content
    (ContentManagerId, Name, Html, Revision, PersonaId, LanguageId, DeviceType, PublishToProductionOn, SubmittedForApprovalOn, ApprovedOn, CreatedByAdminUserProfileId, ApprovedByAdminUserProfileId, CreatedBy, ModifiedOn, ModifiedBy)
SELECT
    ContentManagerId,
    'New Revision',
    Html,
    Revision,
    @personaId,
    LanguageId,
    @deviceType,
    @now,
    @now,
    @now,
    @currentAdminUserId,
    @currentAdminUserId,
    'Pim Refresh',
    @now,
    'Pim Refresh'
FROM #NewCategoryContent

DROP TABLE #NewCategoryContent

INSERT dbo.Content
    (ContentManagerId, Name, Html, Revision, PersonaId, LanguageId, DeviceType, PublishToProductionOn, SubmittedForApprovalOn, ApprovedOn, CreatedByAdminUserProfileId, ApprovedByAdminUserProfileId, CreatedBy, ModifiedOn, ModifiedBy)
SELECT
    category.ContentManagerId,
    'New Revision',
    work.Html,
    1,
    @personaId,
    @languageId,
    @deviceType,
    @now,
    @now,
    @now,
    @currentAdminUserId,
    @currentAdminUserId,
    'Pim Refresh',
    @now,
    'Pim Refresh'
FROM #CategoryWork work
JOIN dbo.Category category ON work.Id = category.Id
WHERE ISNULL(work.Html, '') <> ''
AND NOT EXISTS (
    SELECT content.Id
    FROM dbo.Content content
    WHERE content.ContentManagerId = category.ContentManagerId
)

INSERT dbo.Content
    (ContentManagerId, Name, Html, Revision, PersonaId, LanguageId, DeviceType, PublishToProductionOn, SubmittedForApprovalOn, ApprovedOn, CreatedByAdminUserProfileId, ApprovedByAdminUserProfileId, CreatedBy, ModifiedOn, ModifiedBy)
SELECT
    category.ContentManagerId,
    'New Revision',
    pim.TranslatedValue,
    1,
    @personaId,
    lang.Id,
    @deviceType,
    @now,
    @now,
    @now,
    @currentAdminUserId,
    @currentAdminUserId,
    'Pim Refresh',
    @now,
    'Pim Refresh'
FROM #PimTranslationProperties pim
JOIN dbo.Language lang ON pim.LanguageCode = lang.LanguageCode
JOIN dbo.Category category ON pim.ParentId = category.PimCategoryId
WHERE pim.ParentTable = 'category'
    AND pim.Name = 'content'
    AND NOT EXISTS (
        SELECT 1
        FROM dbo.Content content
        WHERE content.ContentManagerId = category.ContentManagerId
            AND content.PersonaId = @personaId
            AND content.LanguageId = lang.Id
            AND content.DeviceType = @deviceType
    )

MERGE dbo.CategoryAttributeType AS target
USING
(SELECT
    CategoryId = category.Id,
    AttributeTypeId = attributes.Id,
    properties.SortOrder
FROM #PimCategoryTreeProperties properties
JOIN dbo.Category category ON properties.CategoryTreeId = category.PimCategoryId
JOIN dbo.AttributeType attributes ON properties.PropertyName = attributes.Name) AS source
    (CategoryId,
    AttributeTypeId,
    SortOrder)
ON (target.CategoryId = source.CategoryId AND target.AttributeTypeId = source.AttributeTypeId)
WHEN MATCHED THEN
    UPDATE
    SET target.IsActive = 1,
        target.SortOrder = source.SortOrder,
        target.ModifiedOn = @now,
        target.ModifiedBy = 'Pim Refresh'
WHEN NOT MATCHED THEN
    INSERT
        (CategoryId, AttributeTypeId, SortOrder, CreatedBy, ModifiedOn, ModifiedBy)
    VALUES
        (source.CategoryId, source.AttributeTypeId, source.SortOrder, 'Pim Refresh', @now, 'Pim Refresh')
WHEN NOT MATCHED BY SOURCE THEN
    UPDATE
    SET target.IsActive = 0,
        target.ModifiedOn = @now,
        target.ModifiedBy = 'Pim Refresh';

;WITH TranslationsByLanguageId AS (
    SELECT
        LanguageId = lang.Id,
        pim.ParentTable,
        pim.ParentId,
        pim.Name,
        pim.TranslatedValue
    FROM #PimTranslationProperties pim
    JOIN dbo.Language lang ON pim.LanguageCode = lang.LanguageCode
), Translations AS (
    SELECT
        translations.LanguageId,
        translations.ParentTable,
        ParentId = category.Id,
        translations.Name,
        translations.TranslatedValue
    FROM TranslationsByLanguageId translations
    JOIN dbo.Category category ON translations.ParentId = category.PimCategoryId
        WHERE translations.ParentTable = 'category'
        AND translations.Name <> 'content'
    UNION ALL
    SELECT
        translations.LanguageId,
        translations.ParentTable,
        ParentId = work.Id,
        translations.Name,
        translations.TranslatedValue
    FROM TranslationsByLanguageId translations
    JOIN #CategoryWork work ON translations.ParentId = work.SmallImageAssetId
        WHERE translations.ParentTable = 'category'
        AND translations.Name = 'imageAltText'
    UNION ALL
    SELECT
        translations.LanguageId,
        translations.ParentTable,
        ParentId = attributeType.Id,
        translations.Name,
        translations.TranslatedValue
    FROM TranslationsByLanguageId translations
    JOIN #PimProperty property ON translations.ParentId = property.Id
    JOIN dbo.AttributeType attributeType ON property.Name = attributeType.Name
        WHERE translations.ParentTable = 'attributeType'
    UNION ALL
    SELECT
        translations.LanguageId,
        translations.ParentTable,
        ParentId = attributeValue.Id,
        translations.Name,
        translations.TranslatedValue
    FROM TranslationsByLanguageId translations
    JOIN #PimPropertyValue propertyValue ON translations.ParentId = propertyValue.Id
    JOIN dbo.AttributeType attributeType ON propertyValue.PropertyName = attributeType.Name
    JOIN dbo.AttributeValue attributeValue
        ON attributeType.Id = attributeValue.AttributeTypeId
        AND propertyValue.Value = attributeValue.Value
        WHERE translations.ParentTable = 'attributeValue'
), FilteredTranslationProperty AS (
    SELECT
        ParentTable,
        ParentId,
        Name,
        TranslatedValue,
        LanguageId,
        CreatedBy,
        ModifiedOn,
        ModifiedBy
    FROM dbo.TranslationProperty
    WHERE ParentTable IN ('category', 'attributeType', 'attributeValue')
)
MERGE FilteredTranslationProperty AS target
USING
(SELECT
    LanguageId,
    ParentTable,
    ParentId,
    Name,
    TranslatedValue
FROM Translations) AS source
    (LanguageId,
    ParentTable,
    ParentId,
    Name,
    TranslatedValue)
ON (target.LanguageId = source.LanguageId AND target.ParentTable = source.ParentTable AND target.ParentId = source.ParentId AND target.Name = source.Name)
WHEN MATCHED THEN
    UPDATE
    SET target.TranslatedValue = source.TranslatedValue,
        target.ModifiedOn = @now,
        target.ModifiedBy = 'Pim Refresh'
WHEN NOT MATCHED THEN
    INSERT
    (ParentTable, ParentId, Name, TranslatedValue, LanguageId, CreatedBy, ModifiedOn, ModifiedBy)
    VALUES
    (source.ParentTable, source.ParentId, source.Name, source.TranslatedValue, source.LanguageId, 'Pim Refresh', @now, 'Pim Refresh')
WHEN NOT MATCHED BY SOURCE THEN
    DELETE;
";

                // This admin user is recorded as creator and approver of new content; it is null,
                // and stored as NULL, when there is no admin context or user profile.
                var currentAdminUserId = AdminContext.Current?.UserProfile?.Id;

                // Only this third batch runs inside the transaction; the earlier batches,
                // including the PimCategoryId stamping on dbo.Category and the #NewCategoryContent
                // load, have already run on their own.
                using var transaction = connection.BeginTransaction();
                // A SqlCommand on a connection with a pending local transaction must be given that
                // transaction, or executing it throws.
                command.Transaction = transaction;

                // @now is read once, so every row the batch touches gets the same modified,
                // publish and approval time.
                command.Parameters.AddWithValue("now", DateTimeProvider.Current.Now);
                command.Parameters.AddWithValue("currentAdminUserId", currentAdminUserId == null ? DBNull.Value : (object)currentAdminUserId);
                // Order within the batch matters: categories must exist before ContentManager rows
                // are added for them, and #NewCategoryContent is inserted before the
                // first-revision INSERTs, whose NOT EXISTS checks then see those rows. The
                // CategoryAttributeType MERGE sets IsActive to 0 on every link missing from the
                // PIM data. The translation MERGE targets a CTE limited to category, attributeType
                // and attributeValue, so its DELETE leaves other parent tables untouched.
                command.ExecuteNonQuery();

                // Committed only after the whole batch succeeds; if ExecuteNonQuery throws,
                // disposing the uncommitted transaction rolls it back. Translations named content
                // never reach TranslationProperty, since they were stored as Content revisions.
                transaction.Commit();
            }
        }

        /// <summary>
        /// The API returns JSON whose value property is itself a JSON string. This parses the outer
        /// object, takes value as a string, and parses that string into a DataSet whose tables come
        /// from its top-level properties.
        /// </summary>
        private DataSet GetDataSetFromJsonResult(string jsonApiResult)
        {
            try
            {
                // DateParseHandling.None keeps date-like text as strings instead of DateTime, in
                // both parses.
                var deserializeSettings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
                return JsonConvert.DeserializeObject<DataSet>((string)JsonConvert.DeserializeObject<dynamic>(jsonApiResult, deserializeSettings).value, deserializeSettings);
            }
            catch
            {
                 // Any failure, including a missing value property or a value that is not a
                 // string, surfaces as a plain Exception whose message carries the raw response
                 // text.
                 throw new Exception($"Error deserializing json result value to dataset. Result: {jsonApiResult}");
            }
        }
    }
}
