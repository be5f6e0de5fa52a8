/*
 * Carries both customers into the CreateGetShipToResult pipes: ShipTo is labelled and checked
 * against the user's default customer, and BillTo is only copied into the result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class CreateGetShipToResultParameter : PipeParameterBase
    {
        public CreateGetShipToResultParameter(Customer billTo, Customer shipTo)
        {
            this.BillTo = billTo;
            this.ShipTo = shipTo;
        }

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }
    }
}
