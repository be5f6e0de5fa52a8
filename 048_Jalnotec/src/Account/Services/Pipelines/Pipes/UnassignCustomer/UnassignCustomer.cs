using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Account.Services.Pipelines.Pipes.UnassignCustomer
{
    /// <summary>
    /// Unlinks a customer from a user in memory; the link is removed when the unit of work saves.
    /// Written from its callers and AssignCustomer beside it (no file held the pipe), as 022's
    /// AccountHelper.UnassignCustomer removes it.
    /// </summary>
    public sealed class UnassignCustomer : IPipe<UnassignCustomerParameter, UnassignCustomerResult>
    {
        public int Order => 100;

        public UnassignCustomerResult Execute(IUnitOfWork unitOfWork, UnassignCustomerParameter parameter, UnassignCustomerResult result)
        {
            // Removing a customer the user is not linked to does nothing.
            parameter.UserProfile.Customers.Remove(parameter.Customer);
            return result;
        }
    }
}
