/*
 * Answers a single-order request through a real-time integration job when order-history settings
 * ask for it, and otherwise passes straight to the following handlers. Execute first checks that
 * the real-time order-history job definition exists and that its step parameters include both a
 * customer-number prompt and an order-number prompt. GetRealTimeOrder then fills those prompts
 * from the current bill-to customer and the requested order number, runs the job and maps the
 * returned XML into an OrderHistory. The helper copies that order into the result before the chain
 * continues.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Order.Services.Handlers.Helpers;
    using Jalnotec.Order.Services.Handlers.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.SystemSettings;
    using Jalnotec.Core.Interfaces.Data;

    [DependencyName("GetRealTimeOrderHandler")]
    public class GetRealTimeOrderHandler : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        /// <summary>
        /// Name given to the job runner and shown in not-found messages; the definition itself is
        /// looked up by its standard name, not by this text.
        /// </summary>
        public const string RealTimeOrderDetailJobDefinitionName = "Real Time Order History Detail";
        /// <summary>
        /// Prompt texts, compared case-insensitively, that mark which step parameters receive the
        /// customer number and the order number.
        /// </summary>
        public const string CustomerNumberPrompt                 = "CustomerNumber";
        public const string OrderNumberPrompt                    = "OrderNumber";

        public GetRealTimeOrderHandler(
            Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService,
            OrderHistorySettings orderHistorySettings,
            Lazy<IGetOrderHelper> getOrderHelper)
        {
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
            this.OrderHistorySettings            = orderHistorySettings;
            this.GetOrderHelper                  = getOrderHelper;
        }

        public IRealTimeOrderDataSetMapper RealTimeOrderDataSetMapper
        {
            // Built on first read when nothing has been assigned, so a mapper set before the first
            // call is used instead of the default.
            get { return this.realTimeOrderDataSetMapper ?? (this.realTimeOrderDataSetMapper = new RealTimeOrderDataSetMapper()); }
            set { this.realTimeOrderDataSetMapper = value; }
        }

        public override int Order
        {
            get { return 500; }
        }

        protected readonly Lazy<IIntegrationJobSchedulingService> IntegrationJobSchedulingService;
        protected readonly OrderHistorySettings                   OrderHistorySettings;
        protected readonly Lazy<IGetOrderHelper>                  GetOrderHelper;
        private IRealTimeOrderDataSetMapper                       realTimeOrderDataSetMapper;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            // IsRealTime is written before anything else so later handlers can see which path was
            // taken; when it is false the chain continues with nothing else changed.
            result.IsRealTime = this.OrderHistorySettings.UseRealTimeCalls;
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var jobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.RealTimeOrderHistory.ToString());
            // A missing definition, or one with no steps, ends the chain with a NotFound error;
            // NextHandler is not called on any error path here.
            if (jobDefinition == null || jobDefinition.JobDefinitionSteps.Count < 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, RealTimeOrderDetailJobDefinitionName));
            }

            // Both prompts must appear somewhere across all steps, not necessarily in the same
            // step; each missing prompt gives its own NotFound message naming it.
            if (!jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Prompt.EqualsIgnoreCase(CustomerNumberPrompt)))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, 
                    string.Format(MessageProvider.Current.Not_Found, string.Format("{0} Step Parameter with Prompt {1}", RealTimeOrderDetailJobDefinitionName, CustomerNumberPrompt)));
            }
            
            if (!jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Prompt.EqualsIgnoreCase(OrderNumberPrompt)))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound,
                    string.Format(MessageProvider.Current.Not_Found, string.Format("{0} Step Parameter with Prompt {1}", RealTimeOrderDetailJobDefinitionName, OrderNumberPrompt)));
            }

            // GetRealTimeOrder returns null when nothing is mapped, and that null goes to
            // PopulateGetOrderResult unchanged.
            var orderHistory = this.GetRealTimeOrder(jobDefinition, SiteContext.Current.BillTo, parameter.OrderNumber, result);
            result = this.GetOrderHelper.Value.PopulateGetOrderResult(orderHistory, parameter, result, unitOfWork);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Every step parameter is collected in step order and passed to the job, including ones
        /// whose prompt matches neither constant; matching ones have their Value overwritten on the
        /// loaded entity itself.
        /// </summary>
        protected virtual OrderHistory GetRealTimeOrder(JobDefinition jobDefinition, Customer customer, string orderNumber, GetOrderResult result)
        {
            var parameters = new Collection<JobDefinitionStepParameter>();
            foreach (var step in jobDefinition.JobDefinitionSteps)
            {
                foreach (var param in step.JobDefinitionStepParameters)
                {
                    if (param.Prompt.EqualsIgnoreCase(CustomerNumberPrompt))
                    {
                        param.Value = customer.CustomerNumber;
                    }

                    if (param.Prompt.EqualsIgnoreCase(OrderNumberPrompt))
                    {
                        param.Value = orderNumber;
                    }

                    parameters.Add(param);
                }
            }

            var realTimeOrderData  = this.IntegrationJobSchedulingService.Value.RunRealTimeIntegrationJob(RealTimeOrderDetailJobDefinitionName, null, parameters, null, false);
            // The job's ResultData is XML, which becomes a DataSet before the mapper turns it into
            // orders.
            var realTimeOrderDataSet = XmlDatasetManager.ConvertXmlToDataset(realTimeOrderData.ResultData);

            var realTimeOrders = this.RealTimeOrderDataSetMapper.MapDataSetToOrderCollection(realTimeOrderDataSet);
            if (realTimeOrders == null)
            {
                return null;
            }

            // Only the first mapped order is used; an empty collection gives null, as does a null
            // one above.
            return realTimeOrders.FirstOrDefault();
        }
    }
}
