/*
 * Accumulator passed through the index-settings pipes. Each pipe shown sets its own subset of
 * these properties and returns the same instance, so after a run the object holds the two property
 * visitors, three creator collections, three mapping types and an analyzer name.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.Analyzers;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index;
using Jalnotec.Search.Elasticsearch.TokenFilters;
using Jalnotec.Search.Elasticsearch.Tokenizers;

namespace Jalnotec.Search.Elasticsearch.Pipelines.Results
{
    public class ConfigureIndexSettingsResult : PipeResultBase
    {
        public IElasticSearchCategoryPropertyVisitor ElasticSearchCategoryPropertyVisitor { get; set; }

        public IElasticSearchProductPropertyVisitor ElasticSearchProductPropertyVisitor { get; set; }
        
        /// <summary>
        /// The pipes shown assign arrays to these three collections. Treat them as fixed-size and
        /// replace the whole collection rather than adding to it.
        /// </summary>
        public ICollection<ICustomAnalyzerCreator> CustomAnalyzerCreators { get; set; }

        public ICollection<ICustomTokenFilterCreator> CustomTokenFilterCreators { get; set; }

        public ICollection<ICustomTokenizerCreator> CustomTokenizerCreators { get; set; }

        public Type CategoryMappingType { get; set; }

        public Type ContentMappingType { get; set; }

        public Type ProductMappingType { get; set; }

        /// <summary>
        /// This is the only property with an initializer. No pipe in this document sets it, so it
        /// keeps this value unless something assigns it.
        /// </summary>
        public string DefaultAnalyzerName { get; set; } = "braretiaIndexAnalyzer";
    }
}
