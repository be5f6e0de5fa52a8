/*
 * Loads product data for the lines being added and stores the product DTOs on the result. Product
 * ids come from the copied lines when GetCopyFromWishListProducts produced any, and from the
 * caller's explicit lines otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineCollectionHandler
{
    [DependencyName("GetProducts")]
    public sealed class GetProducts : HandlerBase<AddWishListLineCollectionParameter, AddWishListLineCollectionResult>
    {
        private IProductService productService;

        public GetProducts(IProductService productService) => this.productService = productService;

        public override int Order => 600;

        public override AddWishListLineCollectionResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineCollectionParameter parameter,
          AddWishListLineCollectionResult result)
        {
            IEnumerable<AddWishListLineParameter> parameters = result.CopyFromWishListLineCollection;
            // isEmpty is true when copied lines exist and false when the collection is null or
            // empty; Any() here and ToList below each enumerate the deferred copy query.
            var isEmpty = parameters?.Any() ?? false;
            var productIds = (isEmpty ? result.CopyFromWishListLineCollection : parameter.AddWishListLineParameterCollection).Select(o => o.ProductId).ToList<Guid>();
            GetProductCollectionResult productCollection = this.productService.GetProductCollection(new GetProductCollectionParameter()
            {
                IgnoreIsConfigured = true,
                IgnoreCantBuy = true,
                ProductIds = (ICollection<Guid>)productIds
            });
            // On failure the chain stops with the catalog's sub code and message, and ProductDtos
            // is left unset.
            if (productCollection.ResultCode != Jalnotec.Core.Services.ResultCode.Success)
                return this.CreateErrorServiceResult<AddWishListLineCollectionResult>(result, productCollection.SubCode, productCollection.Message);
            result.ProductDtos = productCollection.ProductDtos;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
