/*
 * Handles catalog page requests whose path is a brand path. It reads the brand from the first path
 * segment, then reads either a product line or a catalog path from the segments after it, adding
 * breadcrumbs as it goes. A bad route stops the chain with an invalid-route error; otherwise the
 * request passes to the next handler. When brands are disabled or the path is not a brand path,
 * the request passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler
{
    [DependencyName("ProcessBrandsRequestPath")]
    public sealed class ProcessBrandsRequestPath : HandlerBase<GetCatalogPageParameter, GetCatalogPageResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly Jalnotec.Core.Localization.IEntityTranslationService entityTranslationService;
        private readonly ITranslationLocalizer translationLocalizer;
        private readonly CatalogGeneralSettings catalogGeneralSettings;
        private readonly IProductSearchProvider productSearchProvider;

        public ProcessBrandsRequestPath(ICatalogPathBuilder catalogPathBuilder, Jalnotec.Core.Localization.IEntityTranslationService entityTranslationService, ITranslationLocalizer translationLocalizer, CatalogGeneralSettings catalogGeneralSettings, IProductSearchProvider productSearchProvider)
        {
      this.catalogPathBuilder = catalogPathBuilder;
      this.entityTranslationService = entityTranslationService;
      this.translationLocalizer = translationLocalizer;
      this.catalogGeneralSettings = catalogGeneralSettings;
      this.productSearchProvider = productSearchProvider;
    }

        public override int Order => 550;

        public override GetCatalogPageResult Execute(IUnitOfWork unitOfWork, GetCatalogPageParameter parameter, GetCatalogPageResult result)
        {
            if (!catalogGeneralSettings.EnableBrands)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }
            if (!catalogPathBuilder.IsBrandPath(parameter.Path))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }
            // The path is URL-decoded, stripped of path prefixes and outer slashes, then split
            // into a queue. For example, if "acme/catalog/all" remains, the queue holds acme,
            // catalog and all in that order.
            var pathSegments = new Queue<string>(catalogPathBuilder.RemoveUrlPathPrefixes(HttpUtility.UrlDecode(parameter.Path)).TrimStart('/').TrimEnd('/').Split('/'));
            var brandSegment = pathSegments.Dequeue();
            var brand = unitOfWork.GetTypedRepository<IBrandRepository>().GetByUrlSegment(brandSegment);
            // Facets are only searched when the brand exists. They are limited to that brand on
            // the current website.
            var facetSearchResult = brand == null ? null : productSearchProvider.GetProductFacets(new ProductFacetSearchParameter { BrandIds = new List<Guid> { brand.Id }, WebsiteId = SiteContext.Current.WebsiteDto.Id, SearchType = ProductFacetSearchType.Brand.ToString() });
            // result.Brand is set only if the brand has facets, but routing below still uses the
            // looked-up brand either way.
            result.Brand = facetSearchResult?.Facets.Any() == true ? brand : null;
            // A brand with nothing after it, such as "acme" alone, is an invalid route, as is an
            // unknown brand.
            if (brand == null || pathSegments.Count < 1)
            {
                CreateErrorServiceResult(result, SubCode.InvalidRoute, "Invalid Route");
                return result;
            }
            var brandPath = catalogPathBuilder.GetBrandRootPath();
            var brandName = entityTranslationService.TranslateProperty(brand, o => o.Name);
            var brandUrlSegment = entityTranslationService.TranslateProperty(brand, o => o.UrlSegment);
            // The first breadcrumb links to the brand root and the second to this brand's detail
            // page.
            result.BreadCrumb.Add(new NavLinkDto { LinkText = brandPath, Url = catalogPathBuilder.MakeBrandDetailUrlPath(string.Empty) });
            result.BreadCrumb.Add(new NavLinkDto { LinkText = brandName, Url = catalogPathBuilder.MakeBrandDetailUrlPath(brandUrlSegment) });
            var catalogOrProductLineRoot = pathSegments.Dequeue();
            var validCatalogUrlRoots = catalogPathBuilder.GetValidCatalogUrlRoots().ToList();
            // An empty valid root means the catalog root segment may be left out, so the segment
            // after the brand can itself be part of the catalog path.
            var hasEmptyCatalogRoot = validCatalogUrlRoots.Any(root => root == string.Empty);
            if (!validCatalogUrlRoots.Any(o => o.EqualsIgnoreCase(catalogOrProductLineRoot)))
            {
                // A segment that is not a catalog root is looked up as a product line scoped to
                // this brand.
                var productLine = unitOfWork.GetTypedRepository<IProductLineRepository>().GetByUrlSegment(catalogOrProductLineRoot, brand.Id);
                result.ProductLine = productLine;
                // An unknown product line is an error only when the catalog root cannot be
                // omitted. Otherwise the segment falls through and is treated as a catalog path.
                if (!hasEmptyCatalogRoot && productLine == null)
                {
                    CreateErrorServiceResult(result, SubCode.InvalidRoute, "Invalid Route");
                    return result;
                }
                if (productLine != null)
                {
                    var productLineName = entityTranslationService.TranslateProperty(productLine, o => o.Name);
                    var productLineUrlSegment = entityTranslationService.TranslateProperty(productLine, o => o.UrlSegment);
                    // A matched product line adds its own breadcrumb and hands off at once,
                    // skipping the "all" check below.
                    result.BreadCrumb.Add(new NavLinkDto { LinkText = productLineName, Url = catalogPathBuilder.MakeBrandCatalogUrlPath(brandUrlSegment, productLineUrlSegment) });
                    return NextHandler.Execute(unitOfWork, parameter, result);
                }
            }
            // When the root is required, it must be followed by at least one more segment, so
            // "acme/catalog" fails here.
            if (!hasEmptyCatalogRoot && pathSegments.Count < 1)
            {
                CreateErrorServiceResult(result, SubCode.InvalidRoute, "Invalid Route");
                return result;
            }
            if (hasEmptyCatalogRoot || pathSegments.Count > 0)
            {
                // With an omittable root, the segment after the brand is compared with "all";
                // otherwise the next segment is dequeued and compared. Either way it must be the
                // last segment. For "acme/catalog/all" with a required root, "all" is dequeued,
                // the queue is empty, and the "Shop All Products" label is set.
                if ((hasEmptyCatalogRoot ? catalogOrProductLineRoot : pathSegments.Dequeue()).EqualsIgnoreCase("all") && pathSegments.Count <= 0)
                {
                    result.BrandFinalBreadCrumb = new NavLinkDto { LinkText = translationLocalizer.Translate(TranslationDictionarySource.Label, "Shop All Products") };
                }
            }
            // The chain only continues if no earlier step has recorded a failure in the result.
            return result.ResultCode == ResultCode.Success ? NextHandler.Execute(unitOfWork, parameter, result) : result;
        }

        private string GetRequestPath(GetCatalogPageParameter parameter)
        {
            return HttpUtility.UrlDecode(parameter.Path);
        }
    }
}
