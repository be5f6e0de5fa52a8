/*
 * Sets the facet search query to a prefix match on the brand first-character field when the
 * request supplies a brand prefix. Otherwise the query stays as it was.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [DependencyName(nameof(FormQuery))]
    public sealed class FormQuery : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Order 300 runs after InitializeSearchProperties (100), which supplies the
        /// ElasticsearchQueryBuilder used here.
        /// </summary>
        public int Order => 300;

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            var brandStartsWith = parameter.ProductFacetSearchParameter.BrandStartsWith;

            // A null or empty prefix sets nothing here, so Query keeps whatever value it already
            // held.
            if (!String.IsNullOrEmpty(brandStartsWith))
            {
                // The field name goes through ToCamelCase before the query is built, and the
                // prefix is matched against that single field.
                result.Query = result.ElasticsearchQueryBuilder.MakeMultimatchPrefixQuery(typeof(Jalnotec.Data.Entities.Product), brandStartsWith, new List<string> { "BrandNameFirstCharacter".ToCamelCase() });
            }

            return result;
        }
    }
}
