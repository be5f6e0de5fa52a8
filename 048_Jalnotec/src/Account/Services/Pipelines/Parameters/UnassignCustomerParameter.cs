/*
 * Pipe input pairing a user profile with the customer to detach from it; it has the same shape as
 * the assign parameter.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Pipelines.Parameters
{
    public class UnassignCustomerParameter : PipeParameterBase
    {
        public UnassignCustomerParameter(UserProfile userProfile, Customer customer)
        {
            this.UserProfile = userProfile;
            this.Customer = customer;
        }

        public UserProfile UserProfile { get; set; }

        public Customer Customer { get; set; }
    }
}
