/*
 * Bundles a bill-to and ship-to customer entity pair for the ship-to initial-values pipeline call.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class SetShipToInitialValuesParameter : PipeParameterBase
    {
        public SetShipToInitialValuesParameter(Customer billTo, Customer shipTo)
        {
            this.BillTo = billTo;
            this.ShipTo = shipTo;
            // Defaults to true, so a caller that wants it off must set the property to false after
            // construction.
            this.AssignCustomerSequence = true;
        }

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public bool AssignCustomerSequence { get; set; }
    }
}
