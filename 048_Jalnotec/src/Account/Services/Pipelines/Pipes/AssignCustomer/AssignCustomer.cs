/*
 * Adds the given customer to the user profile's customer collection unless it is already there.
 * The link is then stored when the unit of work saves.
 */
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Account.Services.Pipelines.Pipes.AssignCustomer
{
    public sealed class AssignCustomer : IPipe<AssignCustomerParameter, AssignCustomerResult>
    {
        public int Order => 100;

        public AssignCustomerResult Execute(IUnitOfWork unitOfWork, AssignCustomerParameter parameter, AssignCustomerResult result)
        {
            var userProfile = parameter.UserProfile;
            var customer = parameter.Customer;

            // causes the customer to be assigned to the user when its saved with the UnitOfWork
            if (!userProfile.Customers.Contains(customer))
            {
                userProfile.Customers.Add(customer);
            }

            // Returns a new default result instead of the incoming one.
            return new AssignCustomerResult();
        }
    }
}
