using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.Model.QueryDsl;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters
{
    /// <summary>
    /// The RunCategorySearch parameter model.
    /// </summary>
    public class RunCategorySearchParameter : PipeParameterBase
    {
        /// <summary>
        /// StartRow defaults to 0 and PageSize to 10. IndexType, SearchClient, SearchQueryBuilder
        /// and SearchCategoryMapper are not set here, so the caller must set them before the search
        /// steps read them.
        /// </summary>
        public RunCategorySearchParameter(string criteria, int startRow = 0, int pageSize = 10)
        {
            Criteria = criteria;
            StartRow = startRow;
            PageSize = pageSize;
        }

        /// <summary>
        /// Gets or sets the criteria.
        /// </summary>
        public string Criteria { get; set; }

        /// <summary>
        /// Gets or sets the start row.
        /// </summary>
        public int StartRow { get; set; }

        /// <summary>
        /// Gets or sets the page size.
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Gets or sets the index type.
        /// </summary>
        public Type IndexType { get; set; }

        /// <summary>
        /// Gets or sets the search client.
        /// </summary>
        public ISearchClient SearchClient { get; set; }

        /// <summary>
        /// Gets or sets the search query builder.
        /// </summary>
        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        /// <summary>
        /// Gets or sets the add type filter.
        /// </summary>
        public bool AddTypeFilter { get; set; }

        /// <summary>
        /// Gets or sets the search category mapper.
        /// </summary>
        public ISearchCategoryMapper SearchCategoryMapper { get; set; }
    }
}
