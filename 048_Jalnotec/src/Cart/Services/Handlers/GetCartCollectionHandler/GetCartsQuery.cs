/*
 * Builds the query for the carts that belong to a bill-to customer. It resolves the bill-to
 * through the customer service. If that lookup fails, the chain stops with the service's sub code
 * and message. Otherwise it stores a CustomerOrder query filtered by the bill-to id in
 * result.CartsQuery and passes control on.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartCollectionHandler
{
  using System.Linq;
  using Jalnotec.Cart.Services.Parameters;
  using Jalnotec.Cart.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Customers.Services;
  using Jalnotec.Customers.Services.Parameters;
  using Jalnotec.Data.Entities;

  [DependencyName("GetCartsQuery")]
  public sealed class GetCartsQuery : HandlerBase<GetCartCollectionParameter, GetCartCollectionResult>
  {
    private readonly ICustomerService customerService;

    public GetCartsQuery(ICustomerService customerService)
    {
      this.customerService = customerService;
    }

    public override int Order
    {
      get
      {
        return 500;
      }
    }

    public override GetCartCollectionResult Execute(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, GetCartCollectionResult result)
    {
      Customers.Services.Results.GetBillToResult getBillToResult = this.customerService.GetBillTo(new GetBillToParameter
                                          {
                                            BillToId = parameter.BillToId
                                          });
      // On failure CartsQuery stays unset and the next handler is not called.
      if (getBillToResult.ResultCode != ResultCode.Success)
      {
        return this.CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
      }

      // Where is deferred, so nothing is read here; the orders are fetched only when CartsQuery is
      // enumerated.
      result.CartsQuery = unitOfWork.GetRepository<CustomerOrder>().GetTable().Where(o =>
        o.CustomerId == getBillToResult.BillTo.Id);

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
