/*
 * Turns the sort fields chosen earlier in the run into a Nest sort on the Elasticsearch search
 * descriptor. Its Order of 400 is higher than the 300 of FormSortOrder, which fills the
 * SortOrderFields this pipe reads.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ApplySortOrder : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 400;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var sortDescriptor = new SortDescriptor<ElasticsearchProduct>();
            // Folds the fields in list order, so the first field is the primary key and each later
            // one only breaks ties. Reverse set to true gives descending order.
            sortDescriptor = result.SortOrderFields.Aggregate(sortDescriptor, (current, sortOrderField) => 
                current.Field(sortOrderField.SearchField, sortOrderField.Reverse ? SortOrder.Descending : SortOrder.Ascending));

            result.SearchDescriptor = result.SearchDescriptor
                .Sort(o => sortDescriptor);

            return result;
        }
    }
}
