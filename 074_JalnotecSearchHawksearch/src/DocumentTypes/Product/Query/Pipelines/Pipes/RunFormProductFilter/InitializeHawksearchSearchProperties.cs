/*
 * First pipe of the Hawksearch filter pipeline, with Order 100: it puts the injected Hawksearch
 * query builder on the result. FormSharedProductFilter, at Order 200, reads that builder and
 * passes it to the shared filter pipes, which make their field and boolean queries with it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunFormProductFilter
{
    public sealed class InitializeHawksearchSearchProperties : IPipe<FormHawksearchProductFilterParameter, FormHawksearchProductFilterResult>
    {
        private readonly IHawksearchQueryBuilder hawksearchQueryBuilder;

        public InitializeHawksearchSearchProperties(IHawksearchQueryBuilder hawksearchQueryBuilder)
        {
            this.hawksearchQueryBuilder = hawksearchQueryBuilder;
        }

        public int Order => 100;

        public FormHawksearchProductFilterResult Execute(IUnitOfWork unitOfWork, FormHawksearchProductFilterParameter parameter, FormHawksearchProductFilterResult result)
        {
            result.SearchQueryBuilder = this.hawksearchQueryBuilder;
            return result;
        }
    }
}
