/*
 * Sends recently changed product data to the remote service in batches. Execute works out the
 * batch size and lookback window from the job definition and its parameters, picks the Product
 * fields flagged SyncToPim, and pages through the ERP numbers of products modified within the
 * window. For each page, FetchProductData builds a map from ERP number to field names and values,
 * filling base Product properties first and custom properties after them. SendProductDataToPim
 * then posts that map through UpdateExternalProperties. Cancellation is checked only between
 * batches.
 */
namespace Jalnotec.Integration.JalteNo.Postprocessors
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Threading;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Integration.Attributes;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.JalteNo.Interfaces;
    using Jalnotec.Integration.JalteNo.Models;
    using Jalnotec.Integration.WebService.Interfaces;

    using Jalnotec.Core.ApplicationDictionary;

    [DependencyName("JalteNoUpdateExternalProperties")]
    [IntegrationConnector(IntegrationConnectorType = IntegrationConnectorType.JalteNo)]
    public class JobPostprocessorJalteNoUpdateExternalProperties : JobPostprocessorJalteNoBase, IJobPostprocessor
    {
        /// <summary>
        /// Source of the Product field definitions; their SyncToPim flag decides which fields are
        /// sent.
        /// </summary>
        private readonly IEntityDefinitionProvider entityDefinitionProvider;

        public JobPostprocessorJalteNoUpdateExternalProperties(
            IUnitOfWorkFactory unitOfWorkFactory,
            IJalteNoApiService jalteNoApiService,
            IntegrationConnectorSettings integrationConnectorSettings,
            IEntityDefinitionProvider   entityDefinitionProvider) : base(
            unitOfWorkFactory,
            jalteNoApiService,
            integrationConnectorSettings)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            // Hands this job's logger to the API service before any request is made.
            this.JalteNoApiService.SetJobLogger(this.JobLogger);

            // A zero or negative RefreshBatchSize falls back to 500 products per batch.
            var batchSize = this.IntegrationJob.JobDefinition.RefreshBatchSize > 0 ? this.IntegrationJob.JobDefinition.RefreshBatchSize : 500;

            // Reads the LookbackDays job parameter, matching its name regardless of case; a
            // missing parameter yields a null value, which TryParse rejects.
            var lookbackDaysIsValid = int.TryParse(
                this.IntegrationJob.IntegrationJobParameters.FirstOrDefault(
                        o => o.JobDefinitionParameter.Name.Equals(
                            "LookbackDays",
                            StringComparison.OrdinalIgnoreCase))
                    ?.Value,
                out var lookbackDays);

            // Unparsable, zero and negative values all become 7 days, with a warning.
            if (!lookbackDaysIsValid || lookbackDays <= 0)
            {
                lookbackDays = 7;
                this.JobLogger.Warning($"Could not parse 'LookbackDays' parameter value. Defaulting to {lookbackDays} days.");
            }

            var dateTimeNow = DateTimeProvider.Current.Now;
            // Start of the window: with 7 lookback days, a run at noon covers everything modified
            // since noon seven days earlier.
            var startDatetime = dateTimeNow.AddDays(-lookbackDays);

            this.JobLogger.Debug($"Batch size: {batchSize.ToString("##,#")}, Lookback days: {lookbackDays} ({startDatetime})");

            // Definitions are read as seen by the BRARETIA_Admin role and kept only when flagged
            // SyncToPim; ToList materializes them once for the two splits below.
            var productEntityDefinitions = this
                .entityDefinitionProvider
                .GetByNameForRoles(
                    nameof(Product),
                    new List<string> { "BRARETIA_Admin" })
                .Properties
                .Where(o => o.SyncToPim)
                .ToList();
            // Base properties are read from Product members by reflection, while custom ones are
            // matched by name against the product's custom property rows.
            var basePropertiesToSync = productEntityDefinitions.Where(o => !o.IsCustomProperty);
            var namesOfCustomPropertiesToSync = productEntityDefinitions.Where(o => o.IsCustomProperty).Select(o => o.Name);

            // Deferred query of the ERP numbers of products changed within the window; ordering by
            // ErpNumber gives Skip and Take a fixed sequence to page through.
            var products = this.UnitOfWork
                .GetRepository<Product>()
                .GetTableAsNoTracking()
                .Where(o => o.ModifiedOn >= startDatetime)
                .OrderBy(o => o.ErpNumber)
                .Select(o => o.ErpNumber);

            var productsCount = products.Count();

            // Used only in log text; for example, 1,200 products in batches of 500 give 3 batches,
            // the last holding 200.
            var batches = Math.Ceiling(productsCount / (decimal)batchSize);

            this.JobLogger.Debug($"Total products to process: {productsCount}");

            // Each pass runs the ordered query again with Skip(i).Take(batchSize), so in that
            // example i takes the values 0, 500 and 1000.
            for (var i = 0; i < productsCount; i += batchSize)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    this.JobLogger.Info("Cancellation requested. Cancelling job.");
                    break;
                }

                this.JobLogger.Debug($"Processing batch {(i / batchSize) + 1} of {batches}.");

                var productsBatch =
                    products.Skip(i).Take(batchSize);

                var productData = this.FetchProductData(productsBatch, basePropertiesToSync, namesOfCustomPropertiesToSync, startDatetime);

                // A batch that yields no product data sends no request.
                if (productData.Any())
                {
                    this.SendProductDataToPim(productData);
                }
            }
        }

        /// <summary>
        /// Builds a map keyed by ERP number for the numbers in the given query, each value being a
        /// map from property name to value. Base properties are filled first, so on a name clash
        /// the custom property is the one dropped.
        /// </summary>
        private IDictionary<string, IDictionary<string, object>> FetchProductData(
            IQueryable<string>         erpNumbers,
            IEnumerable<PropertyDefinitionDto> basePropertiesToSync,
            IEnumerable<string>        namesOfCustomPropertiesToSync,
            DateTimeOffset             startDatetime)
        {
            var response = new Dictionary<string, IDictionary<string, object>>();

            // Base properties on Product entity.
            var products = this.UnitOfWork.GetRepository<Product>().GetTableAsNoTracking()
                               .Expand(o => o.Brand)
                               .Where(o => erpNumbers.Contains(o.ErpNumber) && o.ModifiedOn >= startDatetime);

            foreach (var product in products)
            {
                // Rows sharing an ERP number share one map, and the ContainsKey checks below keep
                // the first row's values.
                if (!response.ContainsKey(product.ErpNumber))
                {
                    response.Add(
                        product.ErpNumber,
                        new Dictionary<string, object>());
                }

                var productData = response[product.ErpNumber];

                foreach (var basePropertyToSync in basePropertiesToSync)
                {
                    // Brand is a related entity, so its Name is sent in place of the entity, and a
                    // product without a brand sends null.
                    if (basePropertyToSync.Name.EqualsIgnoreCase(nameof(Product.Brand)))
                    {
                        if (!productData.ContainsKey(basePropertyToSync.Name))
                        {
                            productData.Add(
                                basePropertyToSync.Name,
                                product.Brand?.Name);
                        }
                    }
                    else
                    {
                        // Finds the Product member named by the definition among public instance
                        // properties, ignoring case.
                        var propertyInfo = typeof(Product).GetProperty(
                            basePropertyToSync.Name,
                            BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

                        // Only value types and strings are copied; properties of any other
                        // reference type are left out of the map.
                        if ((propertyInfo.PropertyType.IsValueType)
                            || (propertyInfo.PropertyType == typeof(string)))
                        {
                            if (!productData.ContainsKey(basePropertyToSync.Name))
                            {
                                productData.Add(
                                    basePropertyToSync.Name,
                                    propertyInfo.GetValue(product));
                            }
                        }
                    }
                }
            }

            // Custom properties.
            var customPropertiesToSync =
                this.UnitOfWork.GetRepository<Product>()
                    .GetTableAsNoTracking().Where(product =>
                        erpNumbers.Contains(product.ErpNumber))
                    .SelectMany(
                        product => product.CustomProperties,
                        (product, customProperty)
                            => new
                               {
                                   product.ErpNumber,
                                   ParentTable = customProperty.ParentTable,
                                   Name        = customProperty.Name,
                                   customProperty.Value,
                                   customProperty.ModifiedOn
                               })
                    .Where(combined =>
                        combined.ParentTable == nameof(Product)
                        && namesOfCustomPropertiesToSync.Contains(
                            combined.Name)
                        && combined.ModifiedOn >= startDatetime);

            // The query selects only ERP number, name and value; grouping by ERP number then
            // happens in memory after AsEnumerable.
            foreach (var customPropertiesToSyncGrouping in customPropertiesToSync
                .Select(o => new
                             {
                                 o.ErpNumber,
                                 o.Name,
                                 o.Value
                             })
                .AsEnumerable()
                .GroupBy(o => o.ErpNumber))
            {
                // Adds an entry for an ERP number that the base pass did not put in the map.
                if (!response.ContainsKey(customPropertiesToSyncGrouping.Key))
                {
                    response.Add(
                        customPropertiesToSyncGrouping.Key,
                        new Dictionary<string, object>());
                }

                var customPropertiesToSyncGroup = response[customPropertiesToSyncGrouping.Key];

                foreach (var customProperty in customPropertiesToSyncGrouping)
                {
                    // Any name already in the map is skipped with a warning, whether it came from
                    // a base property or from an earlier custom row with the same name.
                    if (customPropertiesToSyncGroup.ContainsKey(customProperty.Name))
                    {
                        this.JobLogger.Warning(
                            $"Product {customPropertiesToSyncGrouping.Key} already has base property named {customProperty.Name}. Skipping custom property with same name.");
                    }
                    else
                    {
                        customPropertiesToSyncGroup.Add(
                            customProperty.Name,
                            customProperty.Value);
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Wraps the whole batch map in one UpdateExternalPropertiesRequest and sends it over the
        /// connection from the base class.
        /// </summary>
        private void SendProductDataToPim(
            IDictionary<string, IDictionary<string, object>> productData)
        {
            this.JalteNoApiService.UpdateExternalProperties(
                this.JalteNoIntegrationConnection,
                new UpdateExternalPropertiesRequest { Products = productData });
        }
    }
}
