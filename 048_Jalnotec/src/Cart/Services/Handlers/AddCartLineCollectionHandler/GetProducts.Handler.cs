/*
 * Fetches the products for the requested lines in one product-service call and stores the result
 * for AddCartLines. A product collection result supplied by the caller is used as is, and no
 * lookup is made. Only lines with a ProductId take part in the lookup. The request skips the
 * configured and can't-buy filters and asks for prices.
 */
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Common.Logging;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineCollectionHandler
{
    [DependencyName("GetProducts")]
    public sealed class GetProducts : HandlerBase<AddCartLineCollectionParameter, AddCartLineCollectionResult>
    {
        private IProductService productService;

        public GetProducts(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 700;

        public override AddCartLineCollectionResult Execute(IUnitOfWork unitOfWork, AddCartLineCollectionParameter parameter, AddCartLineCollectionResult result)
        {
            // A caller that already holds the products passes them in. This branch also skips the
            // debug log below.
            if (parameter.GetProductCollectionResult != null)
            {
                result.GetProductCollectionResult = parameter.GetProductCollectionResult;
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getProductCollectionParameter = new GetProductCollectionParameter
                {
                    ProductIds = parameter.AddCartLineParameterCollection.Where(o => o.CartLineDto.ProductId.HasValue).Select(o => o.CartLineDto.ProductId.Value).ToList(),
                    IgnoreIsConfigured = true,
                    IgnoreCantBuy = true,
                    GetPrices = true
                };

            var getProductCollectionResult = this.productService.GetProductCollection(getProductCollectionParameter);
            if (getProductCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getProductCollectionResult.SubCode, getProductCollectionResult.Message);
            }

            result.GetProductCollectionResult = getProductCollectionResult;
            
            // Needs result.Stopwatch to have been started by GetCart before this handler runs.
            LogHelper.For(this).Debug($"Finished getting Products. Elapsed milliseconds: {result.Stopwatch.ElapsedMilliseconds}");


            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
