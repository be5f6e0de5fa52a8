/*
 * Sets result.CrossSellQuery to the active cross-sells of one product, after checking that the
 * product exists. Website-wide requests (WebCrossSell) skip this step because
 * GetWebsiteCrossSellQuery at Order 600 has already set the query.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Handlers.GetCrossSellCollectionHandler
{
    [DependencyName("GetProductCrossSellQuery")]
    public sealed class GetProductCrossSellQuery : HandlerBase<GetCrossSellCollectionParameter, GetCrossSellCollectionResult>
    {
        public override int Order => 700;

        public override GetCrossSellCollectionResult Execute(IUnitOfWork unitOfWork, GetCrossSellCollectionParameter parameter, GetCrossSellCollectionResult result)
        {
            // WebCrossSell and this handler's work are exclusive; the website handler checks the
            // same flag the other way round.
            if (parameter.WebCrossSell)
            {
                return base.NextHandler.Execute(unitOfWork, parameter, result);
            }
            
            var productRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            // An existence check only, using Any, so no product row is loaded.
            if (!productRepository.GetTable().Any(o => o.Id == parameter.ProductId))
            {
                return this.CreateErrorServiceResult<GetCrossSellCollectionResult>(result, SubCode.DataNotFound, MessageProvider.Current.Product_NotFound);
            }
            
            // Only the query is stored; CreateCrossSellProductDtos at Order 800 enumerates it.
            result.CrossSellQuery = productRepository.GetActiveCrossSells(parameter.ProductId);

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
