/*
 * On the real-time path, loads the job definition stored under the MSEFetchInvoiceHistory standard
 * name and fills in each of its step parameters from the current bill-to customer and from the
 * request parameter. The definition goes to result.JobDefinition and every step parameter goes to
 * result.RealTimeJobParameters, which ExecuteRealTimeJob then hands to the job. A missing
 * definition, one with no steps, or one with no CustomerNumber step parameter ends the chain with
 * a NotFound error.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("GetRealTimeJobDefinition")]
    public sealed class GetRealTimeJobDefinition : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        public const string CustomerNumberParameter = "CustomerNumber";

        public override int Order
        {
            get { return 600; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var jobDefinition = unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.MSEFetchInvoiceHistory.ToString());

            if (jobDefinition == null || jobDefinition.JobDefinitionSteps.Count < 1)
            {
                var message = string.Format(MessageProvider.Current.Not_Found, JobDefinitionStandardJobName.MSEFetchInvoiceHistory);
                return this.CreateErrorServiceResult<GetInvoiceCollectionResult>(result, SubCode.NotFound, message);
            }

            // Names are compared ignoring case, so a step parameter named "customernumber" also
            // satisfies this check and receives the customer number below.
            if (!jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Name.EqualsIgnoreCase(CustomerNumberParameter)))
            {
                var message = string.Format(MessageProvider.Current.Not_Found, JobDefinitionStandardJobName.MSEFetchInvoiceHistory + " Step Parameter with Name CustomerNumber");
                return this.CreateErrorServiceResult<GetInvoiceCollectionResult>(result, SubCode.NotFound, message);
            }

            result.JobDefinition = jobDefinition;

            foreach (var jobDefinitionStep in jobDefinition.JobDefinitionSteps)
            {
                foreach (var jobDefinitionStepParameter in jobDefinitionStep.JobDefinitionStepParameters)
                {
                    if (jobDefinitionStepParameter.Name.EqualsIgnoreCase(CustomerNumberParameter))
                    {
                        jobDefinitionStepParameter.Value = SiteContext.Current.BillTo.CustomerNumber;
                    }
                    else
                    {
                        // Any other name is matched to a public property of the request parameter
                        // by reflection, and this match is case-sensitive. A name with no such
                        // property keeps whatever Value it already had and is still added to the
                        // list.
                        var propertyInfo = parameter.GetType().GetProperty(jobDefinitionStepParameter.Name);
                        if (propertyInfo != null)
                        {
                            // StatusCollection is sent as one comma-joined string, so Open and
                            // Paid become "Open,Paid" and null becomes an empty string. Any other
                            // property is sent as its ToString text, so a true ShowOpenOnly
                            // becomes "True" and a null value stays null.
                            jobDefinitionStepParameter.Value = jobDefinitionStepParameter.Name.Equals("StatusCollection") ? string.Join(",", parameter.StatusCollection ?? Enumerable.Empty<string>()) : propertyInfo.GetValue(parameter, null)?.ToString();
                        }
                    }

                    result.RealTimeJobParameters.Add(jobDefinitionStepParameter);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
