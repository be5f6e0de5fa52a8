/*
 * Turns the per-brand top-hit aggregates into BrandSearchResultDto entries on BrandSearchResult.
 * It takes the best hit from each aggregate and copies its brand and product-line fields.
 * Aggregates with no hit, or hits without a BrandId, are skipped. A hit with a null source aborts
 * the whole pipeline with an error. A null TopHitsAggregates gives an empty brand list and ends
 * the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Search.Extensions;
using Jalnotec.Core.Services;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;
using ElasticsearchQueryContainerDescriptor = Nest.QueryContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchAggregationContainerDescriptor = Nest.AggregationContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchSearchDescriptor = Nest.SearchDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class ProcessTopHitsAggregates : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get { return 1200; }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // ProcessBrandAggregation assigns nothing when the aggregation structure does not
            // match, so this check catches that case. Callers still get a non-null, empty Brands
            // list.
            if (result.TopHitsAggregates == null)
            {
                result.BrandSearchResult.Brands = new List<BrandSearchResultDto>();
                result.ExitPipeline = true;
                return result;
            }

            var items = new List<BrandSearchResultDto>();
            foreach (var aggregate in result.TopHitsAggregates)
            {
                // Takes only the first hit of each top-hits aggregate. A null aggregate or one
                // with no hits yields null and is skipped.
                var hit = aggregate?.Hits<ElasticsearchProduct>().FirstOrDefault();

                if (hit == null)
                {
                    continue;
                }

                if (hit.Source == null)
                {
                    // One hit without a source fails the whole brand search with
                    // SearchResultNotFound and discards the items collected so far.
                    return PipelineHelper.CreateErrorPipelineResult<RunBrandSearchResult>(
                        result, SubCode.SearchResultNotFound, "null product");
                }

                // Brands are keyed by BrandId, so a product without one cannot produce an entry.
                if (hit.Source.BrandId == null)
                {
                    continue;
                }

                // Score comes from the hit, while every other field is copied from the indexed
                // product source.
                items.Add(new BrandSearchResultDto
                {
                    Id = hit.Source.BrandId.Value,
                    Name = hit.Source.BrandName,
                    Score = hit.Score,
                    UrlSegment = hit.Source.BrandUrlSegment,
                    ProductLineName = hit.Source.ProductLineName,
                    ProductLineId = hit.Source.ProductLineId,
                    ProductLineUrlSegment = hit.Source.ProductLineUrlSegment
                });
            }

            // Counts every aggregate, skipped ones included, and re-enumerates the deferred
            // sequence. For example, 5 buckets of which 1 lacks a BrandId give a Count of 5 and 4
            // Brands.
            result.BrandSearchResult.Count = result.TopHitsAggregates.Count();
            result.BrandSearchResult.Brands = items;

            return result;
        }
    }
}
