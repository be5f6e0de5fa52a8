/*
 * Post-processes a Prophet21 result set by copying ERP order numbers onto matching web orders.
 * Execute walks every table in the DataSet. A table is skipped, with an error logged, unless it
 * has both the WebOrderNumber and the ErpOrderNumber columns. Each row sets ErpOrderNumber on the
 * CustomerOrder and on the OrderHistory that share its web order number. One unit of work, created
 * in the constructor, is saved and cleared every batch of rows and once more after each table.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Prophet21
{
    using System.Data;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.Attributes;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.SystemSettings;

    [DependencyName("Prophet21AssignOrderNumbers")]
    [IntegrationConnector(IntegrationConnectorType = IntegrationConnectorType.Prophet21)]
    public class JobPostprocessorProphet21AssignOrderNumbers : IJobPostprocessor
    {
        private const string WebOrderNumberColumnName = "WebOrderNumber";
        private const string ErpOrderNumberColumnName = "ErpOrderNumber";

        private const string ColumnNotFoundMessage = "{0} not found in datatable. Skipping processing datatable.";
        private const string CustomerOrderNotFoundMessage = "Customer order not found. Order number: {0}.";
        private const string OrderHistoryNotFoundMessage = "Order history not found. Web order number: {0}.";

        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;

        public JobPostprocessorProphet21AssignOrderNumbers(IUnitOfWorkFactory unitOfWorkFactory, IntegrationGeneralSettings integrationGeneralSettings)
        {
            // One unit of work serves every table and every Execute call on this instance.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.IntegrationGeneralSettings = integrationGeneralSettings;
        }

        public IJobLogger JobLogger { get; set; }

        public Jalnotec.Data.Entities.IntegrationJob IntegrationJob { get; set; }

        public void Execute(DataSet dataSet, System.Threading.CancellationToken cancellationToken)
        {
            foreach (DataTable dataTable in dataSet.Tables)
            {
                // The WebOrderNumber column is checked first, so a table missing both columns logs
                // only that one error.
                if (!this.ValidateDataTable(dataTable))
                {
                    continue;
                }

                this.AssignOrderNumbers(dataTable);
            }
        }

        public void Cancel()
        {
        }

        private bool ValidateDataTable(DataTable dataTable)
        {
            if (!dataTable.Columns.Contains(JobPostprocessorProphet21AssignOrderNumbers.WebOrderNumberColumnName))
            {
                this.JobLogger.Error(string.Format(JobPostprocessorProphet21AssignOrderNumbers.ColumnNotFoundMessage, JobPostprocessorProphet21AssignOrderNumbers.WebOrderNumberColumnName));
                return false;
            }

            if (!dataTable.Columns.Contains(JobPostprocessorProphet21AssignOrderNumbers.ErpOrderNumberColumnName))
            {
                this.JobLogger.Error(string.Format(JobPostprocessorProphet21AssignOrderNumbers.ColumnNotFoundMessage, JobPostprocessorProphet21AssignOrderNumbers.ErpOrderNumberColumnName));
                return false;
            }

            return true;
        }

        private void AssignOrderNumbers(DataTable dataTable)
        {
            var customerOrderRepository = this.UnitOfWork.GetRepository<CustomerOrder>();
            var orderHistoryRepository = this.UnitOfWork.GetRepository<OrderHistory>();
            int i = 0;

            // The job definition's RefreshBatchSize is used when it is positive, otherwise the
            // general ProcessingBatchSize. For example, with a batch size of 100 and 250 rows,
            // saves happen after rows 100 and 200 and again after the loop for the last 50.
            int refreshBatchSize = this.IntegrationJob.JobDefinition.RefreshBatchSize > 0
                ? this.IntegrationJob.JobDefinition.RefreshBatchSize
                : this.IntegrationGeneralSettings.ProcessingBatchSize;

            foreach (DataRow dataRow in dataTable.Rows)
            {
                this.AssignOrderNumber(dataRow, customerOrderRepository, orderHistoryRepository);
                i++;
                if (i % refreshBatchSize == 0)
                {
                    this.ProcessPageBreak();
                }
            }

            // This final save runs even for an empty table and commits the rows left after the
            // last full batch.
            this.ProcessPageBreak();
        }

        private void AssignOrderNumber(DataRow dataRow, Core.Interfaces.Data.IRepository<CustomerOrder> customerOrderRepository, Core.Interfaces.Data.IRepository<OrderHistory> orderHistoryRepository)
        {
            string webOrderNumber = dataRow[JobPostprocessorProphet21AssignOrderNumbers.WebOrderNumberColumnName].ToString();
            string erpOrderNumber = dataRow[JobPostprocessorProphet21AssignOrderNumbers.ErpOrderNumberColumnName].ToString();

            // Both lookups are independent. A missing CustomerOrder only logs a warning, and the
            // OrderHistory is still updated, and the reverse also holds.
            var customerOrder = customerOrderRepository.GetByNaturalKey(webOrderNumber);

            if (customerOrder is null)
            {
                this.JobLogger.Warning(string.Format(JobPostprocessorProphet21AssignOrderNumbers.CustomerOrderNotFoundMessage, webOrderNumber));
            }
            else
            {
                customerOrder.ErpOrderNumber = erpOrderNumber;
            }

            // OrderHistory is matched with an exact string Equals on WebOrderNumber through the
            // table query, rather than by natural key.
            OrderHistory orderHistory = orderHistoryRepository.GetTable().FirstOrDefault(o => o.WebOrderNumber.Equals(webOrderNumber));
            if (orderHistory is null)
            {
                this.JobLogger.Warning(string.Format(JobPostprocessorProphet21AssignOrderNumbers.OrderHistoryNotFoundMessage, webOrderNumber));

                return;
            }

            orderHistory.ErpOrderNumber = erpOrderNumber;
        }

        private void ProcessPageBreak()
        {
            // Changes are detected before saving so edits to tracked entities are written.
            // Clear(true) then empties the unit of work, which keeps tracking from growing across
            // large tables.
            this.UnitOfWork.DataProvider.DetectChanges();
            this.UnitOfWork.Save();
            this.UnitOfWork.Clear(true);
        }
    }
}
