/*
 * Prepares the real-time order history job at Order 450, before the job is run at 500. It loads
 * the job definition by its standard name and checks that it has steps and a CustomerNumber
 * prompt. It then stores the definition on the parameter and fills each step parameter's Value.
 * Failing checks return a NotFound error result without calling NextHandler, so the later handlers
 * do not run.
 */
namespace Jalnotec.Order.Services.Handlers
{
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

    [DependencyName("GetRealTimeOrderCollectionJobDefinitionHandler")]
    public class GetRealTimeOrderCollectionJobDefinitionHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public const string RealTimeOrderHistoryJobDefinitionName = "Real Time Order History";
        public const string CustomerNumberPrompt = "CustomerNumber";

        public override int Order => 450;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (!result.IsRealTime) return this.NextHandler.Execute(unitOfWork, parameter, result);

            // The standard name comes from the enum, and the display constant is only used in
            // messages and by the execute-job handler.
            var realTimeJobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.Order_Real_Time_Order_History.ToString());

            // A missing definition or one with zero steps is reported as NotFound for "Real Time
            // Order History".
            if (realTimeJobDefinition == null || realTimeJobDefinition.JobDefinitionSteps.Count < 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, RealTimeOrderHistoryJobDefinitionName));
            }

            if (!realTimeJobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Prompt.EqualsIgnoreCase(CustomerNumberPrompt)))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Real Time Order History Step Parameter with Prompt CustomerNumber"));
            }

            // The definition is kept on the parameter for later handlers; the execute-job handler
            // itself only reads RealTimeJobParameters.
            parameter.RealTimeJobDefinition = realTimeJobDefinition;

            // Each step parameter is changed in place. CustomerNumber, matched case-insensitively,
            // gets the current bill-to's number. Other prompts are matched to same-named public
            // properties of the parameter object, matched case-sensitively by GetProperty.
            foreach (var parameterStep in realTimeJobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters))
            {
                if (parameterStep.Prompt.EqualsIgnoreCase(CustomerNumberPrompt))
                {
                    parameterStep.Value = SiteContext.Current.BillTo.CustomerNumber;
                }
                else
                {
                    var propertyInfo = parameter.GetType().GetProperty(parameterStep.Prompt);

                    if (propertyInfo != null)
                    {
                        // A matching property whose value is null leaves the stored Value.
                        parameterStep.Value = propertyInfo.GetValue(parameter, null)?.ToString() ?? parameterStep.Value;
                    }
                }

                // Every step parameter is appended, whether matched or not, and the same entity
                // objects are passed to the job; anything already in the collection stays.
                parameter.RealTimeJobParameters.Add(parameterStep);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
