/*
 * Holds BillTo and ShipTo, which are filled by one of the two GetSetupRequestCustomer pipes.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class GetSetupRequestCustomerResult : PipeResultBase
    {
        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }
    }
}
