/*
 * Sends every customer order in status Submitted back through the cart pipeline's
 * SubmitOrderToErp, one at a time in order-number order. A failed submission is logged as an error
 * and the loop moves on to the next order, so one bad order does not stop the rest. The unit of
 * work is obtained once, in the constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("ResubmitAllOrders")]
    public class JobPostprocessorResubmitAllOrders : IJobPostprocessor
    {
        private readonly ICartPipeline cartPipeline;
        private readonly IUnitOfWork unitOfWork;

        public JobPostprocessorResubmitAllOrders(IUnitOfWorkFactory unitOfWorkFactory, ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            // The query is materialized before the loop, so status changes made by the pipeline
            // cannot alter which orders this run processes.
            var listOfOrders = this.GetReSubmitCustomerOrderList().ToList();
            foreach (var customerOrder in listOfOrders)
            {
                this.JobLogger.Debug($"Resubmitting order {customerOrder.OrderNumber}");
                var submitOrderToErpParameter = new SubmitOrderToErpParameter
                {
                    OrderNumber = customerOrder.OrderNumber,
                };
                var submitOrderToErpResult = this.cartPipeline.SubmitOrderToErp(submitOrderToErpParameter);

                // Any result code other than Success counts as a failure, and its message is
                // logged together with the order number.
                if (submitOrderToErpResult.ResultCode != Core.Services.ResultCode.Success)
                {
                    this.JobLogger.Error($"Error resubmitting order {customerOrder.OrderNumber}: {submitOrderToErpResult.Message}");
                }
            }

            // The count covers every order attempted, failures included.
            this.JobLogger.Info($"Resubmitted {listOfOrders.Count} orders.");
        }

        public void Cancel()
        {
        }

        protected virtual IEnumerable<CustomerOrder> GetReSubmitCustomerOrderList()
        {
            // This returns an unexecuted query, so each enumeration reads the database again.
            var customerOrders = this.unitOfWork.GetRepository<CustomerOrder>().GetTable()
                .Where(o => o.Status == "Submitted")
                .OrderBy(o => o.OrderNumber);

            return customerOrders;
        }
    }
}
