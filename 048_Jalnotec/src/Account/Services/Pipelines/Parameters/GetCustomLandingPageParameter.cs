/*
 * Pipe input carrying the customer whose landing page path is resolved; GetCustomLandingPage
 * accepts a null customer.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Pipelines.Parameters
{
    public class GetCustomLandingPageParameter : PipeParameterBase
    {
        public GetCustomLandingPageParameter(Customer customer)
        {
            this.Customer = customer;
        }

        public Customer Customer { get; set; }
    }
}
