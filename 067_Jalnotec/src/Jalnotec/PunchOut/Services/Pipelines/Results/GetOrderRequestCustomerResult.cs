/*
 * Carries a BillTo and a ShipTo customer, either of which stays null until assigned.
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
