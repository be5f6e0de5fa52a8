/*
 * Loads the product named by the request's ProductId through the product service, stores its DTO
 * on the result and passes the request to the next handler. A failed lookup or a missing product
 * ends the chain with an error result instead.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("GetProduct")]
  public sealed class GetProduct : HandlerBase<AddVmiBinParameter, AddVmiBinResult>
  {
    private IProductService productService;

    public GetProduct(IProductService productService)
    {
      this.productService = productService;
    }

    /// <summary>
    /// Returns 600, above GetVmiLocation's 500 and ValidateContext's 400 in the same AddVmiBin
    /// handler group.
    /// </summary>
    public override int Order
    {
      get
      {
        return 600;
      }
    }

    public override AddVmiBinResult Execute(IUnitOfWork unitOfWork, AddVmiBinParameter parameter, AddVmiBinResult result)
    {
      GetProductResult getProductResult = this.productService.GetProduct(new GetProductParameter
      {
        ProductId = parameter.ProductId,
      });

      if (getProductResult.ResultCode != ResultCode.Success)
      {
        return this.CreateErrorServiceResult(result, getProductResult.SubCode, getProductResult.Message);
      }

      // A successful call can still return no product, so that case is reported on its own as
      // EntityNotFound with the product-not-found message.
      if (getProductResult.ProductDto == null)
      {
        return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, MessageProvider.Current.Product_NotFound);
      }

      result.ProductDto = getProductResult.ProductDto;

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
