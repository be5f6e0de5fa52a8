/*
 * Runs only in real-time mode when no order history was supplied. It loads the GetOrderHistory job
 * definition and checks that its steps declare both a CustomerNumber and an OrderNumber parameter.
 * It fills those with the current bill-to customer number and the requested order number. Every
 * step parameter, filled or not, is added to RealTimeJobParameters for ExecuteRealTimeJob, and the
 * definition is stored on the result. A missing definition, a definition without steps, or either
 * missing parameter ends the chain with a NotFound error.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Enums;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("GetRealTimeJobDefinition")]
    public sealed class GetRealTimeJobDefinition : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        /// <summary>
        /// Parameter names are compared ignoring case, so a step parameter named customernumber
        /// also matches.
        /// </summary>
        public const string CustomerNumberParameter = "CustomerNumber";
        public const string OrderNumberParameter = "OrderNumber";

        public override int Order => 600;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            if (result.OrderHistory != null || !result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var jobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.GetOrderHistory.ToString());
            // A definition with no steps cannot carry the required parameters, so it is reported
            // as not found.
            if (jobDefinition == null || jobDefinition.JobDefinitionSteps.Count < 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, JobDefinitionStandardJobName.GetOrderHistory));
            }

            if (!jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Name.EqualsIgnoreCase(CustomerNumberParameter)))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, JobDefinitionStandardJobName.GetOrderHistory + " Step Parameter with Name CustomerNumber"));
            }

            if (!jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Name.EqualsIgnoreCase(OrderNumberParameter)))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, JobDefinitionStandardJobName.GetOrderHistory + " Step Parameter with Name OrderNumber"));
            }

            result.JobDefinition = jobDefinition;
            foreach (var jobDefinitionStep in jobDefinition.JobDefinitionSteps)
            {
                foreach (var jobDefinitionStepParameter in jobDefinitionStep.JobDefinitionStepParameters)
                {
                    if (jobDefinitionStepParameter.Name.EqualsIgnoreCase(CustomerNumberParameter))
                    {
                        // The value is written onto the step parameter object itself, and that
                        // same object is then collected for the job call.
                        jobDefinitionStepParameter.Value = SiteContext.Current.BillTo.CustomerNumber;
                    }
                    else if (jobDefinitionStepParameter.Name.EqualsIgnoreCase(OrderNumberParameter))
                    {
                        jobDefinitionStepParameter.Value = parameter.OrderNumber;
                    }

                    // This runs after the if chain, so parameters with other names are passed on
                    // with their stored values.
                    result.RealTimeJobParameters.Add(jobDefinitionStepParameter);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
