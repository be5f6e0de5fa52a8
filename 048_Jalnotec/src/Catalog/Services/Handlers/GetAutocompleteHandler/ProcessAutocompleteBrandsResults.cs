/*
 * Converts the brand search hits that GetAutocompleteBrandResults (Order 800) left on
 * result.BrandSearchResult into result.Brands, giving each hit a URL from the catalog path
 * builder. It runs without any condition, so Brands is always a list afterwards, and it is empty
 * when BrandSearchResult or its Brands is null.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;

namespace Jalnotec.Catalog.Services.Handlers.GetAutocompleteHandler
{
    [DependencyName(nameof(ProcessAutocompleteBrandsResults))]
    public sealed class ProcessAutocompleteBrandsResults : HandlerBase<GetAutocompleteParameter, GetAutocompleteResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public ProcessAutocompleteBrandsResults(ICatalogPathBuilder catalogPathBuilder)
        {
            this.catalogPathBuilder = catalogPathBuilder;
        }

        public override int Order => 850;

        public override GetAutocompleteResult Execute(IUnitOfWork unitOfWork, GetAutocompleteParameter parameter, GetAutocompleteResult result)
        {
            // A hit with no ProductLineUrlSegment links to the brand detail path built from
            // UrlSegment alone; a hit with a product line links to the brand catalog path built
            // from both segments. Both ?. steps fall through to the ?? branch, so a null search
            // result and a null Brands collection end the same way.
            result.Brands = result.BrandSearchResult?.Brands?.Select(o => new GetBrandAutocompleteItemResult
                {
                    Id = o.Id,
                    Title = o.Name,
                    Url = o.ProductLineUrlSegment == null ? this.catalogPathBuilder.MakeBrandDetailUrlPath(o.UrlSegment) : this.catalogPathBuilder.MakeBrandCatalogUrlPath(o.UrlSegment, o.ProductLineUrlSegment),
                    ProductLineId = o.ProductLineId,
                    ProductLineName = o.ProductLineName
                }).ToList() ??
                new List<GetBrandAutocompleteItemResult>();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private GetBrandAutocompleteItemResult MakeItemFromBrandSearchResultDto(BrandSearchResultDto o)
          => new GetBrandAutocompleteItemResult
          {
              Id = o.Id,
              Title = o.Name,
              Url = o.ProductLineUrlSegment == null ? this.catalogPathBuilder.MakeBrandDetailUrlPath(o.UrlSegment) : this.catalogPathBuilder.MakeBrandCatalogUrlPath(o.UrlSegment, o.ProductLineUrlSegment),
              ProductLineId = o.ProductLineId,
              ProductLineName = o.ProductLineName
          };
    }
}
