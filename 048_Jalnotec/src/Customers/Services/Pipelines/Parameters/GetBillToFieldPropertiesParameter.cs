/*
 * Carries the id of the bill-to customer that GetBillToFieldProperties loads before working out
 * which address fields are disabled or required.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class GetBillToFieldPropertiesParameter : PipeParameterBase
    {
        public GetBillToFieldPropertiesParameter(Guid billToId)
        {
            this.BillToId = billToId;
        }

        public Guid BillToId { get; set; }
    }
}
