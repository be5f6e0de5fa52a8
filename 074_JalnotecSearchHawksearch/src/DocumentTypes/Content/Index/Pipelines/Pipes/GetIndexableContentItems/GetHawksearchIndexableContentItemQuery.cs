/*
 * Finds indexable content for Hawksearch by forwarding the website ids and activity date to the
 * shared content pipeline. After the results are checked, it copies both of the returned queries
 * onto this pipeline's result.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines;
using ContentParameter = Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters.GetIndexableContentItemsParameter;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Pipes.GetIndexableContentItems
{
    public sealed class GetHawksearchIndexableContentItemQuery : IPipe<GetHawksearchIndexableContentItemsParameter, GetHawksearchIndexableContentItemsResult>
    {
        private readonly ISearchContentIndexerPipeline searchContentIndexerPipeline;

        public int Order => 100;

        public GetHawksearchIndexableContentItemQuery(
            ISearchContentIndexerPipeline searchContentIndexerPipeline)
        {
            this.searchContentIndexerPipeline = searchContentIndexerPipeline;
        }

        public GetHawksearchIndexableContentItemsResult Execute(
            IUnitOfWork unitOfWork,
            GetHawksearchIndexableContentItemsParameter parameter,
            GetHawksearchIndexableContentItemsResult result)
        {
            // The shared parameter is built from the same two values, in the same order.
            var contentResult = searchContentIndexerPipeline.GetIndexableContentItems(
                new ContentParameter(
                    parameter.ActiveWebsiteIds,
                    parameter.ActiveOn
                )
            );
            
            // The check comes before the queries are copied, so a failed shared run does not pass
            // on unchecked queries.
            PipelineHelper.VerifyResults(contentResult);

            // The IQueryable references are handed over as is. Nothing is run against the data
            // source here; the queries run only when a later step enumerates them.
            result.IndexableContentItems = contentResult.IndexableContentItems;
            result.IndexablePages = contentResult.IndexablePages;

            return result;
        }
    }
}
