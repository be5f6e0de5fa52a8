/*
 * Fetches a single category by id and maps it into an API model with its catalog path and a self
 * link; a missing category produces an empty model instead of null.
 */
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetCategoryMapper : IGetCategoryMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetCategoryMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetCategoryParameter MapParameter(System.Guid apiParameter, HttpRequestMessage request)
        {
            return new GetCategoryParameter
            {
                CategoryId = apiParameter
            };
        }

        public virtual CategoryModel MapResult(GetCategoryResult serviceResult, HttpRequestMessage request)
        {
            if (serviceResult.Category != null)
            {
                var categoryModel = this.ObjectToObjectMapper.Map<Data.Entities.Category, CategoryModel>(serviceResult.Category);
                // The path builder is resolved from the global dependency locator on each call
                // that finds a category, rather than being injected.
                var catalogPathBuilder = DependencyLocator.Current.GetInstance<ICatalogPathBuilder>();
                categoryModel.Path = catalogPathBuilder.MakeCatalogUrlPath(serviceResult.Category);
                // The link uses the mapped model's Id, so it relies on the object mapper copying
                // the category's id.
                categoryModel.Uri = this.UrlHelper.Link("CategoryV1", new { id = categoryModel.Id }, request);
                return categoryModel;
            }

            return new CategoryModel();
        }
    }
}
