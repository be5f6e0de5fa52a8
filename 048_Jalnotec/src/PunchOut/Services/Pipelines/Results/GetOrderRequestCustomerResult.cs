/*
 * Result holding separate BillTo and ShipTo Customer records for an order request.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class GetOrderRequestCustomerResult : PipeResultBase
    {
        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }
    }
}
