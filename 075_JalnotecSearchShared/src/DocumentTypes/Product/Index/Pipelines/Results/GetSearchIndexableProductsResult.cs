/*
 * Carries the output of the indexable-products pipeline: the products found, along with the SQL
 * text pieces used to fetch them. Each string starts out empty rather than null, so pipes can
 * append to them or read them directly.
 */
using System.Collections.Generic;

using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results
{
    public class GetSearchIndexableProductsResult : PipeResultBase
    {
        public IEnumerable<SearchIndexableProduct> IndexableProducts { get; set; }

        public string SqlStatement { get; set; } = string.Empty;

        public string CustomFields { get; set; } = string.Empty;

        public string IncrementalFilter { get; set; } = string.Empty;

        public string FormattedSqlStatement { get; set; } = string.Empty;
    }
}
