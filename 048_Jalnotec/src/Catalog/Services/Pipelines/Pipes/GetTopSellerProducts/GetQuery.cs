/*
 * Builds, without running it, the ordered query of top-seller product ids for the current website,
 * narrowed by brand, product line and categories. The query is stored on the result for FormPool
 * to enumerate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetTopSellerProducts
{
    public sealed class GetQuery : IPipe<GetTopSellerProductsParameter, GetTopSellerProductsResult>
    {
        public int Order => 100;

        public GetTopSellerProductsResult Execute(
            IUnitOfWork unitOfWork,
            GetTopSellerProductsParameter parameter,
            GetTopSellerProductsResult result)
        {
            var categoryIds = GetCategoryIds(unitOfWork, parameter);

            var query = unitOfWork.GetRepository<ProductTopSeller>().GetTableAsNoTracking()
                .Where(o => o.WebsiteId == SiteContext.Current.WebsiteDto.Id);

            if (parameter.BrandId.HasValue)
            {
                query = query.Where(o => o.Product.BrandId == parameter.BrandId);
            }

            if (parameter.ProductLineId.HasValue)
            {
                query = query.Where(o => o.Product.ProductLineId == parameter.ProductLineId);
            }

            // An empty category list means no category filter at all. This also holds when persona
            // ids were given but those personas have no categories.
            if (categoryIds.Count > 0)
            {
                query = query.Where(o => categoryIds.Contains(o.CategoryId));
            }

            // Distinct applies to the (ProductId, WeightedScore) pair, so a product whose rows
            // carry different scores appears once per distinct score, with the highest score
            // first.
            result.TopSellerProductIdsQuery = query.Select(o => new
            {
                o.ProductId,
                o.WeightedScore
            })
                .Distinct()
                .OrderByDescending(o => o.WeightedScore)
                .Select(o => o.ProductId);

            return result;
        }

        private List<Guid> GetCategoryIds(
            IUnitOfWork unitOfWork,
            GetTopSellerProductsParameter parameter)
        {
            // When CategoryIds is supplied, persona categories are appended to that same list
            // object rather than to a copy. For example, CategoryIds [A] plus a persona linked to
            // categories B and C gives [A, B, C].
            var categoryIds = parameter.CategoryIds ?? new List<Guid>();

            if (parameter.PersonaIds != null && parameter.PersonaIds.Any())
            {
                categoryIds.AddRange(
                    unitOfWork.GetRepository<Persona>().GetTableAsNoTracking()
                        .WhereContains(o => o.Id, parameter.PersonaIds)
                        .SelectMany(o => o.Categories.Select(p => p.Id)));
            }

            return categoryIds;
        }
    }
}
