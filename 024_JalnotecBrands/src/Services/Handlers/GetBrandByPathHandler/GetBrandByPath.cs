// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandByPathHandler
{
    using System;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 500 and resolves a brand from the first segment of a URL path, then loads the
    /// full brand through the brand service.
    /// </summary>
    [DependencyName("GetBrandByPath")]
    public sealed class GetBrandByPath : HandlerBase<GetBrandByPathParameter, GetBrandByPathResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly IBrandService brandService;

        public GetBrandByPath(ICatalogPathBuilder catalogPathBuilder, IBrandService brandService)
        {
            this.catalogPathBuilder = catalogPathBuilder;
            this.brandService = brandService;
        }

        public override int Order => 500;

        public override GetBrandByPathResult Execute(IUnitOfWork unitOfWork, GetBrandByPathParameter parameter, GetBrandByPathResult result)
        {
            // UrlDecode yields null for a null path, so the "" fallback keeps
            // RemoveUrlPathPrefixes and Split from seeing null; if the stripped path is
            // "acme/widgets", the segment is "acme", and a leading '/' would give an empty
            // segment.
            var urlwithoutPrefixes = this.catalogPathBuilder.RemoveUrlPathPrefixes(System.Web.HttpUtility.UrlDecode(parameter.Path) ?? string.Empty, null);
            var urlSegment = urlwithoutPrefixes.Split('/')[0];
            var brand = unitOfWork.GetTypedRepository<IBrandRepository>().GetByUrlSegment(urlSegment);

            // An unknown segment is not an error: the chain continues with GetBrandResult left
            // unset, so later handlers and callers must handle that.
            if (brand == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getBrandResult = this.brandService.GetBrand(
                new GetBrandParameter
                {
                    BrandId = brand.Id
                });

            // A failed brand lookup copies its sub-code and message into this result and stops the
            // chain here.
            if (getBrandResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getBrandResult.SubCode, getBrandResult.Message);
            }

            result.GetBrandResult = getBrandResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
