/*
 * Loads the brand named by BrandId as the first collection handler (Order 500) and stores it in
 * result.Brand. Later handlers pass it to the brand pipeline. An unknown brand ends the chain with
 * NotPresent and the Brand_NotFound message.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    [DependencyName("GetBrand")]
    public sealed class GetBrand : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            result.Brand = unitOfWork.GetRepository<Jalnotec.Data.Entities.Brand>().Get(parameter.BrandId);
            // Only a found brand lets the rest of the chain run.
            if (result.Brand != null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            return this.CreateErrorServiceResult<GetBrandCategoryCollectionResult>(result, SubCode.NotPresent, MessageProvider.Current.Brand_NotFound);
        }
    }
}
