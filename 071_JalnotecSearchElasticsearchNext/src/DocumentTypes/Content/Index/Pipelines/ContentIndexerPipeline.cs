/*
 * Builds one Elasticsearch content document per call by running the registered pipes for
 * CreateElasticsearchContentParameter through the pipe assembly factory.
 */
using Elasticsearch.Net;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines
{
    /// <summary>
    /// It is registered with a singleton lifetime, and its only state is the factory, so one
    /// instance serves every call.
    /// </summary>
    public class ContentIndexerPipeline : IContentIndexerPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public ContentIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public CreateElasticsearchContentResult CreateElasticsearchContent(CreateElasticsearchContentParameter parameter)
        {
            // Each call starts from a new, empty result, so results never carry over between
            // combinations. Callers check VerifyResults and a null ElasticsearchContent.
            return this.pipeAssemblyFactory.ExecutePipeline<CreateElasticsearchContentParameter, CreateElasticsearchContentResult>(parameter, new CreateElasticsearchContentResult());
        }
    }
}
