/*
 * Looks up the product named by parameter.ProductId through the catalog product service and stores
 * its DTO on the result, where AddWishListLine reads its Id.
 */
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineHandler
{
  [DependencyName("GetProduct")]
  public sealed class GetProduct : HandlerBase<AddWishListLineParameter, AddWishListLineResult>
  {
    private IProductService productService;

    public GetProduct(IProductService productService) => this.productService = productService;

    /// <summary>
    /// Order 600 lies between GetWishList (500) and AddWishListLine (700).
    /// </summary>
    public override int Order => 600;

    public override AddWishListLineResult Execute(
      IUnitOfWork unitOfWork,
      AddWishListLineParameter parameter,
      AddWishListLineResult result)
    {
      GetProductResult product = this.productService.GetProduct(new GetProductParameter()
      {
        ProductId = parameter.ProductId
      });
      // If the lookup fails, the chain stops with the catalog's sub code and message and
      // ProductDto stays unset, so AddWishListLine is not reached.
      if (product.ResultCode != Jalnotec.Core.Services.ResultCode.Success)
        return this.CreateErrorServiceResult<AddWishListLineResult>(result, product.SubCode, product.Message);
      result.ProductDto = product.ProductDto;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
