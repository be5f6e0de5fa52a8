/*
 * Loads the brand named by BrandId into the collection result so later handlers can build on it.
 * When no brand has that id, it ends the chain with an ItemNotFound error.
 */
namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("GetBrand")]
    public sealed class GetBrand : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 100;
            }
        }

        public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
        {
            // Get yields null for an unknown id. The check below turns that into the
            // Brand_NotFound message instead of calling the next handler.
            result.Brand = unitOfWork.GetRepository<Brand>().Get(parameter.BrandId);

            return result.Brand != null ? NextHandler.Execute(unitOfWork, parameter, result) : this.CreateErrorServiceResult(result, SubCode.ItemNotFound, MessageProvider.Current.Brand_NotFound);
        }
    }
}
