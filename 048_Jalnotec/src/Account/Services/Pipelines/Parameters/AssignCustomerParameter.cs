/*
 * Pipe input pairing a user profile with the customer to attach to it; the constructor sets both,
 * and both can be replaced afterwards.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Pipelines.Parameters
{
    public class AssignCustomerParameter : PipeParameterBase
    {
        public AssignCustomerParameter(UserProfile userProfile, Customer customer)
        {
            this.UserProfile = userProfile;
            this.Customer = customer;
        }

        public UserProfile UserProfile { get; set; }

        public Customer Customer { get; set; }
    }
}
