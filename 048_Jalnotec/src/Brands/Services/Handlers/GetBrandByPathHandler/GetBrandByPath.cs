/*
 * Resolves a brand from a URL path by decoding the path, removing catalog prefixes and looking up
 * the first remaining segment as a brand URL segment. If no brand matches, the chain simply
 * continues and GetBrandResult stays unset. If the brand service does not return Success, the
 * handler stops and returns an error result carrying the service's sub-code and message.
 */
using System.Web;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandByPathHandler
{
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

        public override int Order =>
            500;

        public override GetBrandByPathResult Execute(IUnitOfWork unitOfWork, GetBrandByPathParameter parameter, GetBrandByPathResult result)
        {
            // A null decode result becomes an empty string before prefix removal. Only the first
            // segment is kept, so if prefix removal leaves "acme/shoes" the lookup key is "acme".
            var path = this.catalogPathBuilder.RemoveUrlPathPrefixes(HttpUtility.UrlDecode(parameter.Path) ?? string.Empty, null).Split('/')[0];
            var brand = unitOfWork.GetTypedRepository<IBrandRepository>().GetByUrlSegment(path);
            if (brand == null)
                return NextHandler.Execute(unitOfWork, parameter, result);
            var getBrandResult = brandService.GetBrand(new GetBrandParameter { BrandId = brand.Id });
            if (getBrandResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, getBrandResult.SubCode, getBrandResult.Message);
            result.GetBrandResult = getBrandResult;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
