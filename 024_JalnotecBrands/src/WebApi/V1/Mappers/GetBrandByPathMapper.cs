/*
 * Converts input and output for the brand-by-path route. MapParameter wraps the raw path string in
 * the service parameter through its constructor, with no object mapping. MapResult maps the nested
 * GetBrandResult to BrandModel, then passes three image paths through the URL helper so that they
 * point at the CDN when one is enabled.
 */
using System.Net.Http;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    public class GetBrandByPathMapper : IGetBrandByPathMapper
    {
        #region Constructors

        private readonly IObjectToObjectMapper objectToObjectMapper;
        private readonly IUrlHelper urlHelper;

        public GetBrandByPathMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper) 
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.urlHelper = urlHelper;
        }

        #endregion

        public virtual GetBrandByPathParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetBrandByPathParameter(apiParameter);

            return serviceParameter;
        }

        public virtual BrandModel MapResult(GetBrandByPathResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = objectToObjectMapper.Map<GetBrandResult, BrandModel>(serviceResult.GetBrandResult);

            // Runs after mapping, so the CDN form replaces the path that the object mapper copied.
            // Each image field is handled on its own line.
            apiResult.LogoSmallImagePath = urlHelper.CreateCdnLinkIfCdnIsEnabled(apiResult.LogoSmallImagePath);
            apiResult.LogoLargeImagePath = urlHelper.CreateCdnLinkIfCdnIsEnabled(apiResult.LogoLargeImagePath);
            apiResult.FeaturedImagePath = urlHelper.CreateCdnLinkIfCdnIsEnabled(apiResult.FeaturedImagePath);

            return apiResult;
        }
    }
}
