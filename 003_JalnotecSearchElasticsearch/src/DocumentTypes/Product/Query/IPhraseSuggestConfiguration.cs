/*
 * Returns a function that fills in a NEST phrase-suggester descriptor for products from the given
 * text and confidence, alongside an Enabled flag.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;
using System;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query
{
    public interface IPhraseSuggestConfiguration : IDependency
    {
        bool Enabled { get; }

        Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester> Configure(string text, double confidence);
    }
}
