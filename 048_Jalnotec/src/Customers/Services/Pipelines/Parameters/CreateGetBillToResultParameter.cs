/*
 * Carries the bill-to customer into the CreateGetBillToResult pipes, which format its label and
 * build the GetBillToResult from it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class CreateGetBillToResultParameter : PipeParameterBase
    {
        public CreateGetBillToResultParameter(Customer billTo)
        {
            this.BillTo = billTo;
        }

        public Customer BillTo { get; set; }
    }
}
