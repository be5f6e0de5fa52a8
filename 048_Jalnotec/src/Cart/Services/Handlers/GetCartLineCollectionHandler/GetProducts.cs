/*
 * Fetches product data for every materialized cart line in one product service call and stores the
 * whole response in GetProductCollectionResult. The next handler pairs the returned DTOs with
 * lines by OrderLineId.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineCollectionHandler
{
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName(nameof(GetProducts))]
    public sealed class GetProducts : HandlerBase<GetCartLineCollectionParameter, GetCartLineCollectionResult>
    {
        private readonly IProductService productService;

        public GetProducts(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 1000;

        public override GetCartLineCollectionResult Execute(IUnitOfWork unitOfWork, GetCartLineCollectionParameter parameter, GetCartLineCollectionResult result)
        {
            // Product ids are de-duplicated, so two lines of the same product ask for it once.
            // Price and availability requests are built for each line, with that line's unit of
            // measure, quantity and order line attached. Restrictions are not enforced and brands
            // are requested. Units of measure and images are loaded with the products, and the
            // caller's hidden-product choice is passed through.
            result.GetProductCollectionResult = this.productService.GetProductCollection(new GetProductCollectionParameter
            {
                ModifyQueryDuringApplyExpands = query => query.Include(p => p.ProductUnitOfMeasures).Include(p => p.ProductImages),
                ProductIds = result.CartLines.Select(o => o.ProductId).Distinct().ToList(),
                EnforceRestrictions = false,
                PriceParameters = result.CartLines.Select(o => new GetProductPriceParameter(o.ProductId, o.UnitOfMeasure, o.QtyOrdered, o)).ToList(),
                GetProductAvailabilityParameters = result.CartLines.Select(o => new GetProductAvailabilityParameter(o.ProductId) { OrderLine = o }).ToList(),
                GetHiddenProducts = parameter.GetHiddenProducts,
                GetBrand = true
            });

            // The response is stored before this check, so it stays on the result even when the
            // chain stops with its SubCode and Message.
            if (result.GetProductCollectionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, result.GetProductCollectionResult.SubCode, result.GetProductCollectionResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
