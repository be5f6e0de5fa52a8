/*
 * Loads the indexable products at order 300, after the SQL statement has been prepared. On Version
 * 1 it runs FormattedSqlStatement through the unit of work's data provider with the parameter's
 * timeout. On Version 2 it asks the shared search product indexer pipeline for products and wraps
 * each one as an IndexableProduct. The obsolete constructors resolve that pipeline from the
 * dependency locator.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Pipes.GetIndexableProducts
{
    public sealed class PerformIndexableProductsSqlQuery : IPipe<GetIndexableProductsParameter, GetIndexableProductsResult>
    {
        private readonly ISearchProductIndexerPipeline _searchProductIndexerPipeline;

        public PerformIndexableProductsSqlQuery(ISearchProductIndexerPipeline searchProductIndexerPipeline)
        {
            _searchProductIndexerPipeline = searchProductIndexerPipeline;
        }

        /// <summary>
        /// Use <see cref="PerformIndexableProductsSqlQuery.PerformIndexableProductsSqlQuery(ISearchProductIndexerPipeline)"/>
        /// </summary>
        [Obsolete("Use the constructor that takes parameters.")]
        public PerformIndexableProductsSqlQuery() : this(DependencyLocator.Current.GetInstance<ISearchProductIndexerPipeline>())
        {
        }

        /// <summary>
        /// Use <see cref="PerformIndexableProductsSqlQuery.PerformIndexableProductsSqlQuery(ISearchProductIndexerPipeline)"/>
        /// </summary>
        [Obsolete("Use the constructor that takes 'ISearchProductIndexerPipeline' parameter.")]
        public PerformIndexableProductsSqlQuery(BoostingSettings boostingSettings) : this(DependencyLocator.Current.GetInstance<ISearchProductIndexerPipeline>())
        {
        }

        public int Order => 300;

        public GetIndexableProductsResult Execute(
            IUnitOfWork unitOfWork,
            GetIndexableProductsParameter parameter,
            GetIndexableProductsResult result)
        {
            // Version 2 skips the SQL entirely, so an unset FormattedSqlStatement is never used on
            // this path.
            if (parameter.BuildVersion == BuildVersion.Version2)
            {
                result.IndexableProducts = BuildBackwardCompatibleResults(parameter);
            }
            else
            {
                // The query uses QueryTimeout, which is 7200 seconds unless a caller changes it.
                result.IndexableProducts = unitOfWork.DataProvider.SqlQuery<IndexableProduct>(result.FormattedSqlStatement, queryTimeout: parameter.QueryTimeout);
            }

            return result;
        }

        /// <summary>
        /// Because this is an iterator, the shared pipeline call and VerifyResults run only when
        /// IndexableProducts is first enumerated, not inside Execute. They run again on each new
        /// enumeration, and any verification failure surfaces in the consuming code.
        /// </summary>
        private IEnumerable<IndexableProduct> BuildBackwardCompatibleResults(GetIndexableProductsParameter parameter)
        {
            GetSearchIndexableProductsResult searchIndexableProductsResult = _searchProductIndexerPipeline.GetSearchIndexableProducts(new GetSearchIndexableProductsParameter(
                parameter.IsIncremental,
                parameter.QueryTimeout,
                parameter.BuildVersion));
            // This check runs before any product is yielded, so a failed result stops the
            // enumeration before it produces any items.
            PipelineHelper.VerifyResults(searchIndexableProductsResult);

            foreach (var searchIndexableProduct in searchIndexableProductsResult.IndexableProducts)
            {
                yield return new IndexableProduct(searchIndexableProduct);
            }
        }
    }
}
