/*
 * Bounds the requested page size and stores it on the result; PerformSearch uses that value as the
 * number of url buckets. For example, 0 or -5 becomes 10, 5000 becomes 1000, and 25 stays 25.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class ValidatePageSize : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        private const int DefaultPageSize = 10;
        private const int MaximuimPageSize = 1000;

        /// <summary>
        /// Order 100 makes this the first pipe, so every later pipe sees the bounded value.
        /// </summary>
        public int Order { get; } = 100;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            if (parameter.PageSize <= 0)
            {
                result.PageSize = DefaultPageSize;
            }
            else if (parameter.PageSize > MaximuimPageSize)
            {
                result.PageSize = MaximuimPageSize;
            }
            else
            {
                result.PageSize = parameter.PageSize;
            }

            return result;
        }
    }
}
