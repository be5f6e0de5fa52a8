/*
 * Adapts the brand-by-path lookup. The raw path string becomes the service parameter, and the
 * brand found is returned as the same BrandModel used for lookups by id, with image paths passed
 * through the CDN helper.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetBrandByPathMapper : IGetBrandByPathMapper
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;
        private readonly IUrlHelper urlHelper;

        public GetBrandByPathMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.urlHelper = urlHelper;
        }

        public virtual GetBrandByPathParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new GetBrandByPathParameter(apiParameter);
        }

        public virtual BrandModel MapResult(GetBrandByPathResult serviceResult, HttpRequestMessage request)
        {
            // The path result wraps an ordinary brand result, so the existing GetBrandResult to
            // BrandModel map is reused on that inner object.
            var result = this.objectToObjectMapper.Map<GetBrandResult, BrandModel>(serviceResult.GetBrandResult);

            // Each of the three image paths is replaced by what CreateCdnLinkIfCdnIsEnabled
            // returns for it; every other field stays as mapped.
            result.LogoSmallImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(result.LogoSmallImagePath);
            result.LogoLargeImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(result.LogoLargeImagePath);
            result.FeaturedImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(result.FeaturedImagePath);

            return result;
        }
    }
}
