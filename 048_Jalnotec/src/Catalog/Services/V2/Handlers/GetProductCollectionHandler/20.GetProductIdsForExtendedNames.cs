/*
 * Resolves the products a collection request names into a final list of product ids. A single
 * extended name may first be swapped for a replacement search term from the catalog pipeline. Ids
 * are then taken directly or looked up by extended name, name or ERP number. When restrictions are
 * enforced, they are also filtered by visibility and restriction rules for the current website and
 * customer. The resolved list replaces ProductIds for later handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("GetProductIdsForExtendedNames")]
    public sealed class GetProductIdsForExtendedNames : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<ICatalogPipeline> catalogPipeline;
        private readonly Lazy<IProductUtilities> productUtilities;

        public GetProductIdsForExtendedNames(Lazy<ICatalogPipeline> catalogPipeline, Lazy<IProductUtilities> productUtilities)
        {
            this.catalogPipeline = catalogPipeline;
            this.productUtilities = productUtilities;
        }

        public override int Order => 800;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // A request naming no products by any of the four keys goes on unchanged, with
            // ProductIds left as given.
            if (parameter.ProductIds.IsNullOrEmpty() && parameter.ProductExtendedNames.IsNullOrEmpty() && parameter.ProductNames.IsNullOrEmpty() && parameter.ProductErpNumbers.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var checkForReplacementResult = CheckForReplacement(this.catalogPipeline.Value, parameter);
            if (checkForReplacementResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, checkForReplacementResult.SubCode, checkForReplacementResult.Message);
            }

            // ProductIds is overwritten, so later handlers see only resolved ids; when nothing
            // matched the collection is empty, and no later step searches without the ids.
            parameter.ProductIds = GetProductIdsParameter(unitOfWork, this.productUtilities.Value, parameter);
            if (parameter.ProductIds.Count == 0)
            {
                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal static CheckForReplacementResult CheckForReplacement(ICatalogPipeline catalogPipeline, GetProductCollectionParameter parameter)
        {
            // The replacement check applies only to exactly one extended name; null, empty or
            // several names get a fresh result without calling the pipeline.
            if ((parameter.ProductExtendedNames?.Count ?? 0) != 1)
            {
                return new CheckForReplacementResult();
            }

            var associatedProductExtendedNameResult = catalogPipeline.CheckForReplacement(new CheckForReplacementParameter(parameter.ProductExtendedNames.First()));
            if (associatedProductExtendedNameResult.ResultCode != ResultCode.Success)
            {
                return associatedProductExtendedNameResult;
            }

            // On success the single name is replaced by the pipeline's search criteria, so the id
            // lookup below searches with the replacement term.
            parameter.ProductExtendedNames = new List<string> { associatedProductExtendedNameResult.SearchCriteria };

            return associatedProductExtendedNameResult;
        }

        internal static IList<Guid> GetProductIdsParameter(IUnitOfWork unitOfWork, IProductUtilities productUtilities, GetProductCollectionParameter parameter)
        {
            var productRepository = unitOfWork.GetTypedRepository<IProductRepository>();

            // Only the first non-empty key is used, in the order ids, extended names, names, ERP
            // numbers. For example, with no ids or extended names but both names and ERP numbers,
            // lookup is by name and the ERP numbers are ignored. Extended names are resolved with
            // the current bill-to and ship-to ids, and the returned dictionary's values are taken.
            var productIds = parameter.ProductIds.IsNullOrEmpty()
                ? (parameter.ProductExtendedNames.IsNullOrEmpty() 
                    ? (parameter.ProductNames.IsNullOrEmpty() 
                            ? parameter.ProductErpNumbers.IsNullOrEmpty() 
                                ? Array.Empty<Guid>() 
                                : productRepository.GetTableAsNoTracking().Where(o => parameter.ProductErpNumbers.Contains(o.ErpNumber)).Select(o => o.Id).ToArray()
                            : productRepository.GetTableAsNoTracking().Where(o => parameter.ProductNames.Contains(o.Name)).Select(o => o.Id).ToArray())
                        : productRepository.GetProductIdsByExtendedNames(parameter.ProductExtendedNames, parameter.SiteContext.BillTo?.Id, parameter.SiteContext.ShipTo?.Id).Values.ToArray())
                : parameter.ProductIds;
            if (productIds.IsNullOrEmpty())
            {
                return new List<Guid>();
            }

            // Without enforcement the ids come back exactly as found, with no visibility or
            // restriction filtering.
            if (!parameter.EnforceRestrictions)
            {
                return productIds;
            }

            return ProcessRestrictions(parameter.SiteContext, productUtilities, productRepository, productIds);
        }

        internal static IList<Guid> ProcessRestrictions(ISiteContext siteContext, IProductUtilities productUtilities, IProductRepository productRepository, ICollection<Guid> productIds)
        {
            // Products that have a style parent are split off, because they go through restriction
            // rules rather than the visibility check.
            var baseStyleProductDtos = productRepository.GetTableAsNoTracking().Where(o => productIds.Contains(o.Id) && o.StyleParentId != null)
                                                        .Select(o => new { o.Id, o.DefaultVisibility }).AsEnumerable().Select(o => new RestrictedProductDto(o.Id, o.DefaultVisibility)).ToList();

            // The remaining ids are checked for visibility on the current website. This runs
            // before the empty test, so it also covers requests with no style-parented products.
            var visibleProductIds = productUtilities.GetVisibleProductIds(productIds.Except(baseStyleProductDtos.Select(o => o.Id)), true, siteContext.WebsiteDto.Id);
            if (baseStyleProductDtos.IsNullOrEmpty())
            {
                return visibleProductIds;
            }

            var restrictedProductIds = productUtilities.GetRestrictedProductIds(baseStyleProductDtos, siteContext.BillTo, siteContext.ShipTo, siteContext.UserProfileDto);
            // The result is the visible ids followed by the style-parented ids not restricted for
            // the bill-to, ship-to and user. For ids A, B, C where only B has a style parent, A
            // and C are kept if visible and B if not restricted, giving A, C, B.
            return visibleProductIds.Concat(baseStyleProductDtos.Select(o => o.Id).Except(restrictedProductIds)).ToArray();
        }
    }
}
