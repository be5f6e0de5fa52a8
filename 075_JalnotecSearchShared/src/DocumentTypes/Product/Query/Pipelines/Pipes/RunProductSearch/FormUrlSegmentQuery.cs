/*
 * Builds an exact field query on the product URL segment field when the request carries a
 * UrlSegment, and stores it in ProductUrlSegmentQuery.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [Dependency(typeof(IPipe<RunProductSearchParameter, RunProductSearchResult>), Key = "FormUrlSegmentQuery", Priority = 1)]
    public sealed class FormUrlSegmentQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 800 places it between FormCustomerNameQuery (700) and FormSearchWithinQuery (900).
        /// </summary>
        public int Order { get { return 800; } }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // A blank segment skips the query entirely.
            if (parameter.ProductSearchParameter.UrlSegment.IsBlank())
            {
                return result;
            }
            
            // nameof yields "ProductUrlSegment", which is then camel-cased, so renaming the
            // interface property changes the queried field name.
            var fieldName = nameof(ISearchProductObject.ProductUrlSegment).ToCamelCase();
            // Exact match, not phrase. The query is kept only in ProductUrlSegmentQuery and is not
            // appended to AllQueries.
            result.ProductUrlSegmentQuery = result.SearchQueryBuilder.MakeFieldQuery(fieldName, parameter.ProductSearchParameter.UrlSegment, FieldMatch.Exact);
            return result;
        }
    }
}
