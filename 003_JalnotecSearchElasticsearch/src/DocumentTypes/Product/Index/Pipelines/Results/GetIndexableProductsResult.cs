/*
 * Result of the GetIndexableProducts stage: the products to index, plus four obsolete string
 * settings. Because the Obsolete flag is false, using them gives compiler warnings rather than
 * errors. Each of those strings starts empty rather than null, so pipes can append to them or test
 * them without null checks.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results
{
    public class GetIndexableProductsResult : PipeResultBase
    {
        /// <summary>
        /// There is no initializer, so this stays null until some pipe assigns it; readers should
        /// expect null on an empty pipeline.
        /// </summary>
        public IEnumerable<IndexableProduct> IndexableProducts { get; set; }

        [Obsolete("Search Rebuild Version 1 is being retired and may be removed in a future major release. Refer to https://docs.example/commerce/add-a-custom-field-to-a-search-product-document for guidance on migrating extensions to Version 2.", false)]
        public string SqlStatement { get; set; } = string.Empty;

        [Obsolete("Search Rebuild Version 1 is being retired and may be removed in a future major release. Refer to https://docs.example/commerce/add-a-custom-field-to-a-search-product-document for guidance on migrating extensions to Version 2.", false)]
        public string CustomFields { get; set; } = string.Empty;

        [Obsolete("Search Rebuild Version 1 is being retired and may be removed in a future major release. Refer to https://docs.example/commerce/add-a-custom-field-to-a-search-product-document for guidance on migrating extensions to Version 2.", false)]
        public string IncrementalFilter { get; set; } = string.Empty;

        [Obsolete("Search Rebuild Version 1 is being retired and may be removed in a future major release. Refer to https://docs.example/commerce/add-a-custom-field-to-a-search-product-document for guidance on migrating extensions to Version 2.", false)]
        public string FormattedSqlStatement { get; set; } = string.Empty;
    }
}
