/*
 * Defines a terms aggregation that buckets matching products by brand, or by brand and product
 * line, and ranks the buckets by the highest relevance score among their products. Each bucket
 * also carries its single best-scoring product as a top hit. At order 700 the aggregation is
 * stored as a delegate and also added to BrandAggregationContainer under the brandName key.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class FormBrandAggregation : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        /// <summary>
        /// These keys name the buckets, the top hit and the max score, so the same names must be
        /// used to read them back from the response.
        /// </summary>
        public const string BrandAggregationKey = "brandName";
        public const string TopHitsAggregationKey = "brandName_top_hits";
        public const string MaxScoreAggregationKey = "brandName_max_score";

        public int Order => 700;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // With product lines enabled the buckets use brandProductLineFacet, so one brand can
            // yield several buckets, one per product line.
            var aggregationField = (parameter.ProductLinesEnabled ? "BrandProductLineFacet" : "BrandFacet").ToCamelCase();
            result.BrandAggregation = f =>
                f.Aggregations(ad =>
                    ad.Terms(BrandAggregationKey, tt =>
                        tt.Field(aggregationField)
                            .Order(new TermsOrder { Key = MaxScoreAggregationKey, Order = SortOrder.Descending })
                            .Aggregations(tha => tha
                                .Max(MaxScoreAggregationKey, th => th.Script("_score"))
                                .TopHits(TopHitsAggregationKey, th => th
                                    .Sort(s => s.Descending(new Field("_score")))
                                    .Size(1)))));
            result.BrandAggregationContainer = result.BrandAggregationContainer
                .Filter(BrandAggregationKey, result.BrandAggregation);

            return result;
        }
    }
}
