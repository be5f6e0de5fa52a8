/*
 * Prepares the real-time GetInvoices integration job when no invoice history was supplied and
 * real-time calls are on. It loads the job definition by its standard name. It checks that the
 * definition has at least one step and that the step parameters include a customer number and an
 * invoice number, and any failed check ends the chain with an error result. It then writes the
 * bill-to customer number and the requested invoice number into those parameters. Every step
 * parameter is collected on the result for ExecuteRealTimeJob.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Enums;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.Services.Parameters;
using System.Linq;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    [DependencyName("GetRealTimeJobDefinition")]
    public sealed class GetRealTimeJobDefinition : HandlerBase<GetInvoiceParameter, GetInvoiceResult>
    {
        /// <summary>
        /// Parameter names are matched against these constants with EqualsIgnoreCase, both in the
        /// checks and when values are filled.
        /// </summary>
        public const string CustomerNumberParameter = "CustomerNumber";
        public const string InvoiceNumberParameter = "InvoiceNumber";

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            if (result.InvoiceHistory != null || !result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The enum value's ToString gives the standard name used for the lookup.
            var realTimeJobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.GetInvoices.ToString());
            // A definition with zero steps is refused in the same way as a missing one.
            if (realTimeJobDefinition == null || realTimeJobDefinition.JobDefinitionSteps.Count < 1)
            {
                var subMessage = string.Format(MessageProvider.Current.Not_Found, JobDefinitionStandardJobName.GetInvoices);
                return this.CreateErrorServiceResult(result, SubCode.ArgumentNull, subMessage);
            }

            // Searches the parameters of all steps together, so the two required parameters may
            // sit on different steps.
            if (!realTimeJobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Name.EqualsIgnoreCase(CustomerNumberParameter)))
            {
                var subMessage = string.Format(MessageProvider.Current.Not_Found, $"{JobDefinitionStandardJobName.GetInvoices} Step Parameter with Name {CustomerNumberParameter}");
                return this.CreateErrorServiceResult(result, SubCode.ArgumentNull, subMessage);
            }

            if (!realTimeJobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Name.EqualsIgnoreCase(InvoiceNumberParameter)))
            {
                var subMessage = string.Format(MessageProvider.Current.Not_Found, $"{JobDefinitionStandardJobName.GetInvoices} Step Parameter with Name {InvoiceNumberParameter}");
                return this.CreateErrorServiceResult(result, SubCode.ArgumentNull, subMessage);
            }

            // This is set only after every check passes, so an error result leaves JobDefinition
            // null.
            result.JobDefinition = realTimeJobDefinition;
            foreach (Data.Entities.JobDefinitionStep jobDefinitionStep in realTimeJobDefinition.JobDefinitionSteps)
            {
                foreach (var jobDefinitionStepParameter in jobDefinitionStep.JobDefinitionStepParameters)
                {
                    if (jobDefinitionStepParameter.Name.EqualsIgnoreCase(CustomerNumberParameter))
                    {
                        // Writes into the loaded parameter entities themselves.
                        // SiteContext.Current.BillTo is read without a null check.
                        jobDefinitionStepParameter.Value = SiteContext.Current.BillTo.CustomerNumber;
                    }

                    // This is a separate if, not an else, and every parameter carrying either name
                    // is given its value.
                    if (jobDefinitionStepParameter.Name.EqualsIgnoreCase(InvoiceNumberParameter))
                    {
                        jobDefinitionStepParameter.Value = parameter.InvoiceNumber;
                    }

                    // Every parameter of every step is added, not only the two filled above. For
                    // example, two steps with three parameters each add six entries, in step
                    // order.
                    result.RealTimeJobParameters.Add(jobDefinitionStepParameter);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
