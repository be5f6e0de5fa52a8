// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 500 and loads the Brand entity into result.Brand, which later handlers such as
    /// GetSubCategories pass to the brand pipeline.
    /// </summary>
    [DependencyName("GetBrand")]
    public sealed class GetBrand : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order => 500;

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            result.Brand = unitOfWork.GetRepository<Brand>().Get(parameter.BrandId);
            // A missing brand ends the chain with NotFound and the Brand_NotFound message.
            if (result.Brand != null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Brand_NotFound);
        }
    }
}
