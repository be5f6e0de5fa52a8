using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.ElasticsearchNext
{
    /// <summary>
    /// The query builder that the Elasticsearch search pipelines use; ElasticsearchQueryBuilder makes
    /// NEST queries behind the shared query model.
    /// </summary>
    public interface IElasticsearchQueryBuilder : ISearchQueryBuilder, IDependency
    {
    }
}
