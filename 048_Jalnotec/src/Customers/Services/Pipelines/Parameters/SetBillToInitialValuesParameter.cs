/*
 * Input to SetBillToInitialValues, which writes default codes, currency and warehouse straight
 * onto the BillTo object it holds.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class SetBillToInitialValuesParameter : PipeParameterBase
    {
        public SetBillToInitialValuesParameter(Customer billTo)
        {
            this.BillTo = billTo;
            // Starts as true, so the pipe draws a new customer number unless a caller turns this
            // off before running it.
            this.AssignCustomerNumber = true;
        }

        public Customer BillTo { get; set; }

        public bool AssignCustomerNumber { get; set; }
    }
}
