/*
 * Reads every ERP number queued in the ProductTransfer table and handles them in chunks of 100.
 * For each chunk, the postprocessor pipeline builds JalteNo product models, and the API service
 * posts them to the establish-products endpoint. The JSON response maps each ERP number to a
 * status. Rows reported as Added are deleted from ProductTransfer, and running totals per status
 * are written to the shared IntegrationJob. The UnitOfWork, API service and connection come from
 * the base class.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Attributes;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.JalteNo.Interfaces;
using Jalnotec.Integration.JalteNo.Models;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Integration;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;

namespace Jalnotec.Integration.JalteNo.Postprocessors
{
    /// <summary>
    /// Sends every ERP number in the ProductTransfer table to JalteNo and removes the ones it
    /// reports as Added.
    /// </summary>
    [DependencyName("JalteNoEstablishProducts")]
    [IntegrationConnector(IntegrationConnectorType = IntegrationConnectorType.In)]
    public class JobPostprocessorJalteNoEstablishProducts : JobPostprocessorJalteNoBase, IJobPostprocessor
    {
        /// <summary>
        /// Status values from the establish response are matched ignoring case. Any other status is
        /// neither deleted nor counted.
        /// </summary>
        private const string Added = "Added";
        private const string Skipped = "Skipped";
        private const string Error = "Error";

        private readonly IPostprocessorPipeline postprocessorPipeline;

        public JobPostprocessorJalteNoEstablishProducts(IUnitOfWorkFactory unitOfWorkFactory, IJalteNoApiService jalteNoApiService, IntegrationConnectorSettings integrationConnectorSettings, IPostprocessorPipeline postprocessorPipeline)
            : base(unitOfWorkFactory, jalteNoApiService, integrationConnectorSettings)
        {
            this.postprocessorPipeline = postprocessorPipeline;
        }

        /// <summary>
        /// ProductTransfer acts as a queue: numbers stay in it unless JalteNo returns Added for
        /// them, so skipped, failed and unsent products are tried again on the next run.
        /// </summary>
        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            var productTransferErpNumbers = this.GetProductTransferErpNumbers();
            this.JobLogger.Info($"Found {productTransferErpNumbers.Count()} products to establish in JalteNo");

            // With 250 queued numbers, the loop sends chunks at offsets 0, 100 and 200 of sizes
            // 100, 100 and 50, then stops when i reaches 300.
            var chunkSize = 100;
            var addedProducts = 0;
            var skippedProducts = 0;
            var errorProducts = 0;

            var i = 0;
            while (i < productTransferErpNumbers.Count())
            {
                var parameters = new PopulateJalteNoProductsParameter { ErpNumbers = productTransferErpNumbers.Skip(i).Take(chunkSize).ToList() };
                var result = this.postprocessorPipeline.PopulateJalteNoProducts(parameters);
                // If the pipeline fails, only the error is logged. That chunk's numbers stay in
                // ProductTransfer and the loop goes on to the next chunk.
                if (result.ResultCode != ResultCode.Success)
                {
                    this.JobLogger.Error(result.Message);
                }
                else
                {
                    var establishProductsRequest = new EstablishProductsRequest { Products = result.JalteNoProducts };
                    var establishProductsResult = this.JalteNoApiService.DoEstablishProductsRequest(this.JalteNoIntegrationConnection, "odata/products/establishproducts/", establishProductsRequest);
                    // A null response leaves the chunk's rows in place and adds nothing to the
                    // counts.
                    if (establishProductsResult != null)
                    {
                        // The response keys are used directly as ERPNumber values in the delete,
                        // so they must match the queued numbers exactly.
                        var establishProductsStatuses = JsonConvert.DeserializeObject<Dictionary<string, string>>(establishProductsResult);
                        this.DeleteProductTransfers(establishProductsStatuses);
                        this.UpdateRecordCounts(establishProductsStatuses, ref addedProducts, ref skippedProducts, ref errorProducts);
                    }
                }

                // The offset moves on even after a failure, so a failed chunk is not retried
                // within the same run.
                i += chunkSize;
            }

            this.JobLogger.Info($"Finished establishing products in JalteNo. {addedProducts} products added, {skippedProducts} products skipped, {errorProducts} products errored");
        }

        private IList<string> GetProductTransferErpNumbers()
        {
            var sqlStatement = "SELECT [ERPNumber] FROM [dbo].[ProductTransfer]";
            return this.UnitOfWork.DataProvider.SqlQuery<string>(sqlStatement).ToList();
        }

        private void DeleteProductTransfers(Dictionary<string, string> establishProductsStatuses)
        {
            var successfulErpNumbers = establishProductsStatuses.Where(o => o.Value.EqualsIgnoreCase(Added)).Select(o => o.Key);
            // Returning early avoids building a DELETE with an empty IN () list.
            if (!successfulErpNumbers.Any())
            {
                return;
            }

            // Each value is bound as a parameter, not concatenated into the SQL. For two Added
            // numbers, the clause becomes IN (@erpNumber0,@erpNumber1).
            var parameters = successfulErpNumbers.Select((o, i) => new SqlParameter("@erpNumber" + i, o));
            var parameterNames = string.Join(",", parameters.Select(o => o.ParameterName));
            var sqlStatement = "DELETE FROM [dbo].[ProductTransfer] WHERE [ERPNumber] IN (" + parameterNames + ")";

            this.UnitOfWork.DataProvider.SqlExecuteNonQuery(sqlStatement, new System.Collections.ObjectModel.Collection<IDbDataParameter>(parameters.Cast<IDbDataParameter>().ToList()));
        }

        private void UpdateRecordCounts(Dictionary<string, string> establishProductsStatuses, ref int addedProducts, ref int skippedProducts, ref int errorProducts)
        {
            // The totals are passed by ref, so they accumulate across chunks. If earlier chunks
            // added 100 and this one returns 60 Added, 30 Skipped and 10 Error, the job gets
            // RecordsAdded 160.
            addedProducts += establishProductsStatuses.Where(o => o.Value.EqualsIgnoreCase(Added)).Count();
            skippedProducts += establishProductsStatuses.Where(o => o.Value.EqualsIgnoreCase(Skipped)).Count();
            errorProducts += establishProductsStatuses.Where(o => o.Value.EqualsIgnoreCase(Error)).Count();

            this.IntegrationJob.RecordsAdded = addedProducts;
            // RecordCount counts only the three known statuses. In the example above, it becomes
            // 160 + 30 + 10 = 200, assuming the earlier chunks had no skips or errors.
            this.IntegrationJob.RecordCount = addedProducts + skippedProducts + errorProducts;
        }
    }
}
