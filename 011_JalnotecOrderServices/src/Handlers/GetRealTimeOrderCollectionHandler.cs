/*
 * Does the whole real-time order history request in one handler. It finds the job definition,
 * fills its step parameters and runs the integration job. It then maps the XML result to orders,
 * sorts and pages them, and adds currencies and status mappings. The attribute marks it obsolete;
 * the granular handlers at Orders 450, 500 and 525 plus the collection handlers now do the same
 * steps. Errors return a NotFound result without calling NextHandler. When real-time calls are
 * off, only IsRealTime is set before the chain continues.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Order.Services.Handlers.Helpers;
    using Jalnotec.Order.Services.Handlers.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.SystemSettings;
    using Lazy = System.Lazy<Jalnotec.Core.Plugins.Integration.IIntegrationJobSchedulingService>;

    [Obsolete("Replaced with more granular chain, left for backwards compatibility")]
    public class GetRealTimeOrderCollectionHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public const string RealTimeOrderHistoryJobDefinitionName = "Real Time Order History";
        public const string CustomerNumberPrompt = "CustomerNumber";

        protected readonly Lazy IntegrationJobSchedulingService;
        protected readonly OrderHistorySettings OrderHistorySettings;
        private IRealTimeOrderCollectionDataSetMapper dataSetMapper;

        public GetRealTimeOrderCollectionHandler(
            Lazy integrationJobSchedulingService,
            OrderHistorySettings orderHistorySettings)
        {
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
            this.OrderHistorySettings = orderHistorySettings;
        }

        /// <summary>
        /// The mapper is created on first read when none was assigned, so a replacement set before
        /// Execute is the one used.
        /// </summary>
        public IRealTimeOrderCollectionDataSetMapper DataSetMapper
        {
            get => this.dataSetMapper ?? (this.dataSetMapper = new RealTimeOrderCollectionDataSetMapper());
            set => this.dataSetMapper = value;
        }

        public override int Order => 500;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            result.IsRealTime = this.OrderHistorySettings.UseRealTimeCalls;
            if (!result.IsRealTime) return this.NextHandler.Execute(unitOfWork, parameter, result);

            // The definition is found by its standard job name, not by the display name in
            // RealTimeOrderHistoryJobDefinitionName, which is only used in the error message.
            var realTimeJobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.Order_Real_Time_Order_History.ToString());

            if (realTimeJobDefinition == null || realTimeJobDefinition.JobDefinitionSteps.Count < 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, RealTimeOrderHistoryJobDefinitionName));
            }

            // At least one step parameter across all steps must have the prompt CustomerNumber,
            // matched case-insensitively, because that is where the bill-to customer number is
            // passed to the job.
            if (!realTimeJobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters).Any(p => p.Prompt.EqualsIgnoreCase(CustomerNumberPrompt)))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Real Time Order History Step Parameter with Prompt CustomerNumber"));
            }

            // The customer number comes from the current bill-to, and a null list from the mapper
            // is reported as NotFound for OrderHistory.
            var orders = this.GetRealTimeOrderCollection(realTimeJobDefinition, SiteContext.Current.BillTo, parameter, result);
            if (orders == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "OrderHistory"));
            }

            // parameter.Sort is a dynamic LINQ ordering string applied to the in-memory orders
            // before paging, so paging works on the sorted sequence.
            var query = orders.AsQueryable().OrderBy(parameter.Sort);
            query = this.ApplyPaging(unitOfWork, parameter, result, query);
            result.OrderHistoryCollection = query.ToList();

            result.ShowErpOrderNumber = this.OrderHistorySettings.ShowErpOrderNumber;
            this.AddCurrencyCollection(unitOfWork, result);

            // Same status lookup as GetOrderCollectionStatusMappingsHandler: mappings for the
            // statuses on this page, keyed by ErpOrderStatus; duplicate keys make ToDictionary
            // throw.
            var statuses = result.OrderHistoryCollection.Select(x => x.Status).Distinct();
            result.OrderStatusMappings = unitOfWork.GetRepository<OrderStatusMapping>().GetTable()
                .WhereContains((x) => x.ErpOrderStatus, statuses).ToDictionary(x => x.ErpOrderStatus, x => x);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Writes a value into every step parameter of the definition and passes them all to the
        /// job. The CustomerNumber prompt gets the customer's number. Other prompts are matched,
        /// case-sensitively, to a public property of the parameter object with the same name, and
        /// prompts with no such property keep their stored Value. The entities themselves are
        /// changed in place.
        /// </summary>
        protected virtual IList<OrderHistory> GetRealTimeOrderCollection(JobDefinition jobDefinition, Customer customer, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            var parameters = new Collection<JobDefinitionStepParameter>();
            foreach (var parameterStep in jobDefinition.JobDefinitionSteps.SelectMany(s => s.JobDefinitionStepParameters))
            {
                if (parameterStep.Prompt.EqualsIgnoreCase(CustomerNumberPrompt))
                {
                    parameterStep.Value = customer.CustomerNumber;
                }
                else
                {
                    // Reflection ties prompt names to parameter properties. For example, a prompt
                    // naming a bool property that holds true becomes the string "True".
                    var propertyInfo = parameter.GetType().GetProperty(parameterStep.Prompt);

                    if (propertyInfo != null)
                    {
                        // A matching property whose value is null passes an empty value.
                        parameterStep.Value = propertyInfo.GetValue(parameter, null)?.ToString() ?? string.Empty;
                    }
                }

                parameters.Add(parameterStep);
            }

            var integrationJob = this.IntegrationJobSchedulingService.Value.RunRealTimeIntegrationJob(RealTimeOrderHistoryJobDefinitionName, null, parameters);

            // The job's XML becomes a DataSet, and the mapper turns it into OrderHistory objects.
            return this.DataSetMapper.MapDataSetToOrderCollection(this.ConvertXmlToDataset(integrationJob.ResultData));
        }

        /// <summary>
        /// Parsing uses a reader that prohibits DTDs and has no resolver. A blank input replaces
        /// the named DataSet with an unnamed empty one, and in both cases the locale is set to the
        /// invariant culture.
        /// </summary>
        private DataSet ConvertXmlToDataset(string xmlString)
        {
            DataSet dataSet = new DataSet("ResultDataSet");

            if (!xmlString.IsBlank())
            {
                using (var xmlReader = XmlReader.Create(new StringReader(xmlString), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    dataSet.ReadXml(xmlReader);
                }
            }
            else
            {
                dataSet = new DataSet { Locale = CultureInfo.InvariantCulture };
            }

            dataSet.Locale = CultureInfo.InvariantCulture;
            return dataSet;
        }

        /// <summary>
        /// Looks up each distinct currency code on the current page once. A code with no Currency
        /// row is stored with a null value, so it is not queried again.
        /// </summary>
        protected virtual void AddCurrencyCollection(IUnitOfWork unitOfWork, GetOrderCollectionResult result)
        {
            foreach (var order in result.OrderHistoryCollection)
            {
                if (!result.Currencies.ContainsKey(order.CurrencyCode))
                {
                    var currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(x => x.CurrencyCode == order.CurrencyCode);
                    result.Currencies.Add(order.CurrencyCode, currency);
                }
            }
        }
    }
}
