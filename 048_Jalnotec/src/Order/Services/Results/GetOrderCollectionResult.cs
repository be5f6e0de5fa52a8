/*
 * Paged result for order lists, built by the order-collection handler. Its collections and
 * dictionaries start empty, so a handler can add to them without null checks. The real-time
 * members (JobDefinition, IntegrationJob, RealTimeDataSet) start null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.Order.Services.Results
{
    public class GetOrderCollectionResult : PagingResultBase
    {
        [Obsolete("Use OrderSettings.ShowWebOrderNumber instead.")]
        public bool ShowErpOrderNumber { get; set; }

        public bool IsRealTime { get; set; }

        public bool GetOrderLines { get; set; }

        /// <summary>
        /// A deferred query: nothing runs against the data store until it is enumerated.
        /// </summary>
        public IQueryable<OrderHistory> OrdersQuery { get; set; }

        public ICollection<OrderHistory> OrderHistoryCollection { get; set; } = new Collection<OrderHistory>();

        public ICollection<GetOrderResult> GetOrderResults { get; set; } = new Collection<GetOrderResult>();

        /// <summary>
        /// Keys use the default string comparer, which is case-sensitive, so a lookup must match
        /// the key's case exactly; the same holds for OrderStatusMappings.
        /// </summary>
        public Dictionary<string, Currency> Currencies { get; set; } = new Dictionary<string, Currency>();

        public Dictionary<string, OrderStatusMapping> OrderStatusMappings { get; set; } = new Dictionary<string, OrderStatusMapping>();

        public JobDefinition JobDefinition { get; set; }

        public Collection<JobDefinitionStepParameter> RealTimeJobParameters { get; set; } = new Collection<JobDefinitionStepParameter>();

        public ICollection<GetShipToResult> GetShipToResults { get; set; } = new Collection<GetShipToResult>();

        public IntegrationJob IntegrationJob { get; set; }

        public DataSet RealTimeDataSet { get; set; }
    }
}
