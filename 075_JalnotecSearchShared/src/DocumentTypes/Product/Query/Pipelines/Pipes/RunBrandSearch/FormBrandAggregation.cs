/*
 * Defines the brand aggregation used to group search hits by brand. It is a terms aggregation on
 * the brand facet field. Buckets are ordered by the highest hit score in each, highest first, and
 * each bucket keeps its single best-scoring hit. The aggregation is attached to
 * BrandAggregationContainer as a filter aggregation under the same brandName key. The public key
 * constants name the nested aggregations.
 */
#nullable disable
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Aggregation;

    public sealed class FormBrandAggregation : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public const string BrandAggregationKey = "brandName";
        public const string TopHitsAggregationKey = "brandName_top_hits";
        public const string MaxScoreAggregationKey = "brandName_max_score";

        public int Order
        {
            get
            {
                return 700;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // When product lines are enabled, buckets are made per brand and product line rather
            // than per brand alone.
            string aggregationField = parameter.ProductLinesEnabled ? "BrandProductLineFacet" : "BrandFacet";
            // Each bucket has two sub-aggregations. A max of _score feeds the bucket ordering, and
            // a top-hits aggregation sorted by _score with size 1 gives that bucket's best
            // document.
            result.BrandAggregation = f =>
                f.WithAggregations(ad => ad.WithTerm(BrandAggregationKey, tt =>
                        tt.WithField(aggregationField.ToCamelCase()).WithOrder(
                            new SearchTermsOrder { Key = MaxScoreAggregationKey, Order = SortOrder.Descending })
                        .WithAggregations(tha => tha.WithMax(MaxScoreAggregationKey, th => th.WithScript("_score"))
                                        .WithTopHits(
                                            TopHitsAggregationKey,
                                            th => th.WithSort(s => s.WithDescending("_score"))
                                                .WithSize(1)))));

            // The filter aggregation reuses BrandAggregationKey, so it and the inner terms
            // aggregation share the name brandName.
            result.BrandAggregationContainer = result.BrandAggregationContainer
                .WithFilter(BrandAggregationKey, result.BrandAggregation);

            return result;
        }
    }
}
