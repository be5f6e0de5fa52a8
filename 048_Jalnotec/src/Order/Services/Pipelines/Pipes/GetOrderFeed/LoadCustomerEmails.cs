/*
 * Gathers, for each bill-to customer, its number, its own email and a user profile's email, from
 * which LoadCustomerEmail picks one per order.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.GetOrderFeed
{
  using System.Linq;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Extensions;
  using Jalnotec.Order.Dtos;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class LoadCustomerEmails : IPipe<GetOrderFeedParameter, GetOrderFeedResult>
  {
    public int Order => 200;

    public GetOrderFeedResult Execute(IUnitOfWork unitOfWork, GetOrderFeedParameter parameter, GetOrderFeedResult result)
    {

      // No ToList is applied, so the query stays unexecuted and runs again each time it is
      // enumerated. That happens once per order, through FirstOrDefault in LoadCustomerEmail.
      result.CustomerEmails = unitOfWork.GetRepository<Customer>().GetTableAsNoTracking()
                                .Where(r => r.IsBillTo)
                                .Include(s => s.UserProfiles)
                                .Select(r => new CustomerEmailDto
                                {
                                  CustomerNumber = r.CustomerNumber,
                                  CustomerEmail = r.Email,
                                  UserEmail = r.UserProfiles.Any() ? r.UserProfiles.FirstOrDefault().Email : string.Empty,
                                });
      return result;
    }
  }
}
