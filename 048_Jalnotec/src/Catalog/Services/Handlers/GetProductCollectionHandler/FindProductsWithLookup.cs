/*
 * Builds the product query for collection requests that the result does not mark for search,
 * starting from the whole product table and stacking filters on it. One lookup mode narrows it: by
 * ids, by extended names resolved through a replacement check and a repository lookup, by names,
 * or by ERP numbers. Active-date, brand and product-line filters follow before control passes on.
 * A failed replacement check ends the chain early with the error on the result.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("FindProductsWithLookup")]
    public sealed class FindProductsWithLookup : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        #region Fields

        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        #endregion

        #region Constructors

        public FindProductsWithLookup(Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        #endregion

        #region Public Properties

        public override int Order => 800;

        #endregion

        #region Public Methods

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            // Search requests leave ProductQuery untouched here and go straight to the next
            // handler.
            if (result.FindWithSearch)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Each later step wraps this query in another Where, so the filters below stack on it.
            result.ProductQuery = unitOfWork.GetRepository<Jalnotec.Data.Entities.Product>().GetTable();

            if (result.LookupByIds || result.LookupByExtendedNames)
            {
                var siteContext = SiteContext.Current;
                IEnumerable<Guid> productIds;
                // If both the id and extended-name lookups are flagged, ids win and the
                // replacement check is skipped.
                if (result.LookupByIds)
                {
                    productIds = parameter.ProductIds;
                }
                else
                {
                    this.CheckForReplacement(parameter, result);

                    // A failed replacement check returns without calling NextHandler, so no later
                    // handler runs.
                    if (result.ResultCode != ResultCode.Success)
                    {
                        return result;
                    }

                    // ToList runs the lookup once here and hands WhereContains a fixed list of
                    // ids.
                    productIds = GetProductIdsByAllNameFields(unitOfWork, siteContext, parameter.ExtendedNames)
                        .ToList();
                }

                result.ProductQuery = result.ProductQuery.WhereContains(o => o.Id, productIds);

                if (parameter.ExcludeFromRecommendationsByCategory)
                {
                    // Drops products that belong to any category flagged
                    // ExcludeFromRecommendations for the current website; such flags on other
                    // websites' categories are ignored.
                    result.ProductQuery = result.ProductQuery.Where(o => !o.Categories.Any(x =>
                        x.ExcludeFromRecommendations &&
                        x.WebsiteId == siteContext.WebsiteDto.Id));
                }
            }
            else if (result.LookupByNames)
            {
                // Names and ERP numbers are used only when neither ids nor extended names are
                // flagged; with no flag set, the query keeps every product and only the filters
                // below apply.
                result.ProductQuery = result.ProductQuery.WhereContains(o => o.Name, parameter.Names);
            }
            else if (result.LookupByErpNumbers)
            {
                result.ProductQuery = result.ProductQuery.WhereContains(o => o.ErpNumber, parameter.ErpNumbers);
            }

            if (!parameter.GetHiddenProducts)
            {
                var now = DateTimeProvider.Current.Now;
                // A missing DeactivateOn counts as MaxValue, so it never ends; for example, a
                // product with no DeactivateOn is kept, while one whose DeactivateOn equals now is
                // dropped because the test is strictly greater.
                result.ProductQuery = result.ProductQuery.Where(o =>
                    o.ActivateOn <= now && (o.DeactivateOn.HasValue ? o.DeactivateOn : DateTimeOffset.MaxValue) > now);
            }

            if (parameter.BrandIds != null && parameter.BrandIds.Count > 0)
            {
                // A null or empty brand list applies no filter; when the filter applies, products
                // with no brand are dropped. Product lines below follow the same rule.
                result.ProductQuery = result.ProductQuery.Where(o =>
                    o.BrandId.HasValue && parameter.BrandIds.Contains(o.BrandId.Value));
            }

            if (parameter.ProductLineIds != null && parameter.ProductLineIds.Count > 0)
            {
                result.ProductQuery = result.ProductQuery.Where(o =>
                    o.ProductLineId.HasValue && parameter.ProductLineIds.Contains(o.ProductLineId.Value));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Only a single extended name is checked. On failure the error goes onto the result and
        /// the names stay as they were; on success the name list becomes the pipeline's
        /// SearchCriteria.
        /// </summary>
        internal void CheckForReplacement(GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (parameter.ExtendedNames.Count != 1)
            {
                return;
            }

            var checkForReplacementResult = this.catalogPipeline.Value.CheckForReplacement(
                new CheckForReplacementParameter(parameter.ExtendedNames.First()));

            if (checkForReplacementResult.ResultCode != ResultCode.Success)
            {
                this.CreateErrorServiceResult(
                    result,
                    checkForReplacementResult.SubCode,
                    checkForReplacementResult.Message);
                return;
            }

            parameter.ExtendedNames = new List<string> { checkForReplacementResult.SearchCriteria };
        }

        internal static IEnumerable<Guid> GetProductIdsByAllNameFields(
            IUnitOfWork unitOfWork,
            ISiteContext siteContext,
            IEnumerable<string> extendedNames)
        {
            var sw = Stopwatch.StartNew();

            // Bill-to and ship-to ids go in as null when the site context has none.
            var productIdsByNameField = unitOfWork.GetTypedRepository<IProductRepository>()
                .GetProductIdsByExtendedNames(extendedNames, siteContext.BillTo?.Id, siteContext.ShipTo?.Id);

            // The logged time covers only the repository call above.
            LogHelper.For(typeof(FindProductsWithLookup)).Debug($"Elapsed milliseconds for ExtendedNames Query {sw.ElapsedMilliseconds}");

            // Only the Values of the repository result are returned, copied into an array.
            return productIdsByNameField.Values.ToArray();
        }

        #endregion
    }
}
