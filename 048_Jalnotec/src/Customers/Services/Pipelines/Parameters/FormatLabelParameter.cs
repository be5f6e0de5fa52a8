/*
 * Holds the one customer whose label FormatLabel builds; the bill-to and ship-to result pipes each
 * create one from the customer they show.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class FormatLabelParameter : PipeParameterBase
    {
        public FormatLabelParameter(Customer customer)
        {
            this.Customer = customer;
        }

        public Customer Customer { get; set; }
    }
}
