/*
 * When real-time calls are enabled, builds the invoice list by running the "Real Time Invoice
 * History" integration job for the current bill-to customer. The job's data set is mapped into
 * InvoiceHistory objects, which are then sorted and paged in memory. When real-time calls are off,
 * it only records that in result.IsRealTime and hands on. GetStoredInvoiceCollectionHandler reads
 * that flag to decide whether to query stored invoices. A missing job definition or a missing
 * CustomerNumber prompt ends the chain with a NotFound error result instead of calling the next
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using Jalnotec.Common.DynamicLinq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Enums;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Integration;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Invoice.Services.Handlers.Interfaces;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.SystemSettings;

namespace Jalnotec.Invoice.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetRealTimeInvoiceCollectionHandler")]
    public class GetRealTimeInvoiceCollectionHandler : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        public const string RealTimeInvoiceHistoryJobDefinitionName = "Real Time Invoice History";
        public const string CustomerNumberPrompt = "CustomerNumber";
        protected readonly Lazy<IIntegrationJobSchedulingService> IntegrationJobSchedulingService;
        protected readonly Lazy<IRealTimeInvoiceCollectionDataSetMapper> RealTimeInvoiceCollectionDataSetMapper;
        protected readonly InvoiceHistorySettings InvoiceHistorySettings;

        public override int Order => 500;

        public GetRealTimeInvoiceCollectionHandler(Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService, Lazy<IRealTimeInvoiceCollectionDataSetMapper> realTimeInvoiceCollectionDataSetMapper, InvoiceHistorySettings invoiceHistorySettings)
        {
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
            this.RealTimeInvoiceCollectionDataSetMapper = realTimeInvoiceCollectionDataSetMapper;
            this.InvoiceHistorySettings = invoiceHistorySettings;
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            result.IsRealTime = this.InvoiceHistorySettings.UseRealTimeCalls;
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The job definition is looked up by its standard enum name, while the job is later
            // run by the display name in RealTimeInvoiceHistoryJobDefinitionName.
            var jobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.RealTimeInvoiceHistory.ToString());

            // Returning the error result here skips NextHandler, so no later handler runs for a
            // missing or stepless job definition.
            if (jobDefinition == null || jobDefinition.JobDefinitionSteps.Count < 1)
            {
                return this.CreateErrorServiceResult<GetInvoiceCollectionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, RealTimeInvoiceHistoryJobDefinitionName));
            }

            // All is true when no parameter prompt equals CustomerNumber ignoring case, and also
            // when the steps have no parameters at all. Both cases produce the error.
            if (jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).All(p => !p.Prompt.EqualsIgnoreCase(CustomerNumberPrompt)))
            {
                return this.CreateErrorServiceResult<GetInvoiceCollectionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Real Time Invoice History Step Parameter with Prompt CustomerNumber"));
            }

            // The mapped list is wrapped as a queryable so the dynamic LINQ OrderBy can apply the
            // string sort expression from parameter.Sort.
            var list = this.GetRealTimeInvoiceCollection(jobDefinition, SiteContext.Current.BillTo, parameter, result).AsQueryable<InvoiceHistory>().OrderBy(parameter.Sort);

            // Paging runs after sorting, so each page follows the requested order.
            list = this.ApplyPaging(unitOfWork, parameter, result, list);

            result.InvoiceHistoryCollection = list.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Walks every parameter of every step in order and changes the JobDefinitionStepParameter
        /// objects in place before passing them to the job. A CustomerNumber prompt gets the
        /// customer's number. Any other prompt is filled by reflection from the public property of
        /// the same name on the parameter object; for example, a prompt "CustomerPO" takes
        /// parameter.CustomerPO. GetProperty matches names case-sensitively here. Prompts with no
        /// matching property keep their stored Value.
        /// </summary>
        protected virtual IList<InvoiceHistory> GetRealTimeInvoiceCollection(JobDefinition jobDefinition, Customer customer, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            var parameters = new System.Collections.ObjectModel.Collection<JobDefinitionStepParameter>();

            foreach (var step in jobDefinition.JobDefinitionSteps)
            {
                foreach (var p in step.JobDefinitionStepParameters)
                {
                    if (p.Prompt.EqualsIgnoreCase(CustomerNumberPrompt))
                    {
                        p.Value = customer.CustomerNumber;
                    }
                    else
                    {
                        var propertyInfo = parameter.GetType().GetProperty(p.Prompt);
                        if (propertyInfo != null)
                        {
                            // A matching property whose value is null is passed as an empty value.
                            p.Value = propertyInfo.GetValue(parameter, null)?.ToString() ?? string.Empty;
                        }
                    }

                    parameters.Add(p);
                }
            }

            // Each Lazy dependency is resolved only on this real-time path, at first use.
            var integrationJob = this.IntegrationJobSchedulingService.Value.RunRealTimeIntegrationJob(RealTimeInvoiceHistoryJobDefinitionName, null, parameters);

            // The job's ResultData is the only input to the mapper; its output becomes the
            // unsorted invoice list.
            return this.RealTimeInvoiceCollectionDataSetMapper.Value.MapDataSetToInvoiceCollection(integrationJob.ResultData);
        }
    }
}
