/*
 * Prepares the real-time order history call by loading the standard GetOrderHistory job
 * definition. It checks that the definition has steps and a CustomerNumber step parameter, then
 * fills each step parameter's value and adds it to the result. The customer number comes from the
 * current bill-to; other values are read by reflection from the request property with the same
 * name. ExecuteRealTimeJob later runs the job with this definition and these parameters. Nothing
 * is done unless GetSettings turned real-time calls on.
 */
namespace Jalnotec.Order.Services.Handlers.GetOrderCollectionHandler
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName(nameof(GetRealTimeJobDefinition))]
    public sealed class GetRealTimeJobDefinition : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        /// <summary>
        /// Compared case-insensitively with step parameter names.
        /// </summary>
        public const string CustomerNumberParameter = "CustomerNumber";

        public override int Order
        {
            get { return 600; }
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var jobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.GetOrderHistory.ToString());

            if (jobDefinition == null || jobDefinition.JobDefinitionSteps.Count < 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, JobDefinitionStandardJobName.GetOrderHistory));
            }

            // Without this parameter the job would get no customer number, so the definition is
            // rejected.
            if (!jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Name.EqualsIgnoreCase(CustomerNumberParameter)))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, JobDefinitionStandardJobName.GetOrderHistory + " Step Parameter with Name " + CustomerNumberParameter));
            }

            result.JobDefinition = jobDefinition;

            foreach (var stepParameter in jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters))
            {
                if (stepParameter.Name.EqualsIgnoreCase(CustomerNumberParameter))
                {
                    stepParameter.Value = SiteContext.Current.BillTo.CustomerNumber;
                }
                else
                {
                    // GetProperty with only a name is case-sensitive and finds public properties
                    // only, so a step parameter whose name differs in case from a property keeps
                    // its stored value.
                    var propertyInfo = parameter.GetType().GetProperty(stepParameter.Name);

                    if (propertyInfo != null)
                    {
                        // StatusCollection is joined with commas, so two statuses become one
                        // string such as "A,B"; other properties use ToString on their value, and
                        // an unset filter passes no value.
                        stepParameter.Value = stepParameter.Name.Equals(nameof(GetOrderCollectionParameter.StatusCollection)) 
                            ? string.Join(",", parameter.StatusCollection ?? Enumerable.Empty<string>()) 
                            : propertyInfo.GetValue(parameter, null)?.ToString();
                    }
                }

                // Every step parameter is added, including those that match no property and so
                // were left unchanged.
                result.RealTimeJobParameters.Add(stepParameter);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
