/*
 * When real-time calls are enabled, fetches a single invoice by running the "Real Time Invoice
 * History Detail" integration job with the bill-to customer number and the requested invoice
 * number. It then fills the result with the invoice, the current microsite and the currency whose
 * code matches the invoice. When asked for lines, it pairs each invoice line with its product from
 * one batch product lookup. A missing job definition, a missing CustomerNumber or InvoiceNumber
 * prompt, or an empty job result each end the chain with an error result. When real-time calls are
 * off, it only sets IsRealTime to false and hands on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Enums;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Integration;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Invoice.Services.Handlers.Interfaces;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.SystemSettings;

namespace Jalnotec.Invoice.Services.Handlers
{
    [DependencyName("GetRealTimeInvoiceHandler")]
    public class GetRealTimeInvoiceHandler : HandlerBase<GetInvoiceParameter, GetInvoiceResult>
    {
        public const string RealTimeInvoiceDetailJobDefinitionName = "Real Time Invoice History Detail";
        public const string CustomerNumberPrompt = "CustomerNumber";
        public const string InvoiceNumberPrompt = "InvoiceNumber";
        protected readonly Lazy<IIntegrationJobSchedulingService> IntegrationJobSchedulingService;
        protected readonly Lazy<IProductService> ProductService;
        protected readonly Lazy<IRealTimeInvoiceDataSetMapper> RealTimeInvoiceDataSetMapper;
        protected readonly InvoiceHistorySettings InvoiceHistorySettings;

        public override int Order => 500;

        public GetRealTimeInvoiceHandler(Lazy<IProductService> productService, Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService, Lazy<IRealTimeInvoiceDataSetMapper> realTimeInvoiceDataSetMapper, InvoiceHistorySettings invoiceHistorySettings)
        {
            this.ProductService = productService;
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
            this.RealTimeInvoiceDataSetMapper = realTimeInvoiceDataSetMapper;
            this.InvoiceHistorySettings = invoiceHistorySettings;
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            result.IsRealTime = this.InvoiceHistorySettings.UseRealTimeCalls;
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The job definition is found by its standard enum name, while
            // RealTimeInvoiceDetailJobDefinitionName is the name used to run the job.
            var jobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.RealTimeInvoiceHistoryDetail.ToString());

            if (jobDefinition == null || jobDefinition.JobDefinitionSteps.Count < 1)
            {
                return this.CreateErrorServiceResult<GetInvoiceResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, RealTimeInvoiceDetailJobDefinitionName));
            }

            // Both prompt checks are case-insensitive. Each check fails when no parameter of any
            // step carries that prompt, including when the steps have no parameters.
            if (jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).All(p => !p.Prompt.EqualsIgnoreCase(CustomerNumberPrompt)))
            {
                return this.CreateErrorServiceResult<GetInvoiceResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Real Time Invoice History Detail Step Parameter with Prompt CustomerNumber"));
            }

            if (jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).All(p => !p.Prompt.EqualsIgnoreCase(InvoiceNumberPrompt)))
            {
                return this.CreateErrorServiceResult<GetInvoiceResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Real Time Invoice History Detail Step Parameter with Prompt InvoiceNumber"));
            }

            var invoice = this.GetRealTimeInvoice(jobDefinition, SiteContext.Current.BillTo, parameter.InvoiceNumber, result);

            // A null comes back when the mapper returns null or an empty collection. That produces
            // a dedicated not-found code rather than SubCode.NotFound.
            if (invoice == null)
            {
                return this.CreateErrorServiceResult<GetInvoiceResult>(result, SubCode.RealTimeInvoiceHistoryNotFoundError, MessageProvider.Current.InvoiceHistory_Not_Found);
            }

            result.InvoiceHistory = invoice;
            result.MicroSite = SiteContext.Current.Microsite;
            // FirstOrDefault leaves Currency null when no currency row has the invoice's
            // CurrencyCode.
            result.Currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(x => x.CurrencyCode == invoice.CurrencyCode);

            if (parameter.GetInvoiceLines)
            {
                // GetProductDtos returns one entry per invoice line, so every line gets a
                // GetInvoiceLineResult, and lines without a product get a null ProductDto.
                foreach (var orderHistoryLine in this.GetProductDtos(invoice.InvoiceHistoryLines.ToList()))
                {
                    result.GetInvoiceLineResults.Add(new GetInvoiceLineResult {
                        InvoiceHistoryLine = orderHistoryLine.Key,
                        ProductDto = orderHistoryLine.Value
                    });
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Sets only the CustomerNumber and InvoiceNumber prompts. Every other step parameter is
        /// passed with its stored Value, and the loaded parameter objects are changed in place. The
        /// two checks are independent ifs, but a prompt can equal only one of the two names.
        /// </summary>
        protected virtual InvoiceHistory GetRealTimeInvoice(JobDefinition jobDefinition, Customer customer, string invoiceNumber, GetInvoiceResult result)
        {
            var parameters = new Collection<JobDefinitionStepParameter>();

            foreach (var step in jobDefinition.JobDefinitionSteps)
            {
                foreach (var p in step.JobDefinitionStepParameters)
                {
                    if (p.Prompt.EqualsIgnoreCase(CustomerNumberPrompt))
                    {
                        p.Value = customer.CustomerNumber;
                    }

                    if (p.Prompt.EqualsIgnoreCase(InvoiceNumberPrompt))
                    {
                        p.Value = invoiceNumber;
                    }

                    parameters.Add(p);
                }
            }

            var integrationJob = this.IntegrationJobSchedulingService.Value.RunRealTimeIntegrationJob(RealTimeInvoiceDetailJobDefinitionName, null, parameters);

            var collection = this.RealTimeInvoiceDataSetMapper.Value.MapDataSetToInvoiceCollection(integrationJob.ResultData);

            // The null-conditional handles a null mapper result. If the job returns several
            // invoices, only the first is used.
            return collection?.FirstOrDefault();
        }

        /// <summary>
        /// Builds a map from each invoice line to its product. Blank ERP numbers are left out of a
        /// single GetProductCollection call, which is made without prices. Each line is then
        /// matched to the first returned product whose ERPNumber equals the line's ERP number after
        /// trimming and ignoring case, so " ab1 " matches "AB1". Lines with a blank ERP number, or
        /// with no match, map to null.
        /// </summary>
        protected virtual Dictionary<InvoiceHistoryLine, ProductDto> GetProductDtos(IList<InvoiceHistoryLine> invoiceHistoryLines)
        {
            var result = new Dictionary<InvoiceHistoryLine, ProductDto>();
            var erpNumbers = invoiceHistoryLines.Where(i => !i.ProductErpNumber.IsBlank()).Select(i => i.ProductErpNumber).ToList();

            var productService = this.ProductService.Value;
            var parameter = new GetProductCollectionParameter { ErpNumbers = erpNumbers, GetPrices = false };
            var products = productService.GetProductCollection(parameter);

            foreach (var line in invoiceHistoryLines)
            {
                if (line.ProductErpNumber.IsBlank())
                {
                    result.Add(line, null);
                    continue;
                }

                // When the product call returns no ProductDtos collection, every line with an ERP
                // number falls through and maps to null.
                if (products.ProductDtos != null)
                {
                    var productLine = products.ProductDtos.FirstOrDefault(p => p.ERPNumber.SafeTrim().EqualsIgnoreCase(line.ProductErpNumber.SafeTrim()));
                    if (productLine != null)
                    {
                        result.Add(line, productLine);
                        continue;
                    }
                }

                result.Add(line, null);
            }

            return result;
        }
    }
}
