/*
 * Everything shown for one order: the history entity, its currency and status mapping, flags for
 * cart actions and for tax and shipping display, and real-time job data. GetOrderCollectionResult
 * keeps a collection of these, and UpdateOrderResult wraps one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Dtos;

namespace Jalnotec.Order.Services.Results
{
    public class GetOrderResult : ResultBase
    {
        public OrderHistory OrderHistory { get; set; }

        public string MicroSite { get; set; }

        public bool CanAddToCart { get; set; }

        public bool CanAddAllToCart { get; set; }

        public bool IsRealTime { get; set; }

        public bool ShowTaxAndShipping { get; set; }

        public Currency Currency { get; set; }

        public OrderStatusMapping OrderStatusMapping { get; set; }

        /// <summary>
        /// Line results, shipments and return reasons start as empty collections. A handler can add
        /// to them without null checks, and callers can enumerate them even when nothing was added.
        /// </summary>
        public ICollection<GetOrderLineResult> GetOrderLineResults { get; set; } = new Collection<GetOrderLineResult>();

        public ICollection<ShipmentDto> Shipments { get; set; } = new Collection<ShipmentDto>();

        public ICollection<string> ReturnReasons { get; set; } = new Collection<string>();

        public JobDefinition JobDefinition { get; set; }

        public Collection<JobDefinitionStepParameter> RealTimeJobParameters { get; set; } = new Collection<JobDefinitionStepParameter>();

        public IntegrationJob IntegrationJob { get; set; }

        public DataSet RealTimeDataSet { get; set; }

        public string ShipViaDescription { get; set; }
    }
}
