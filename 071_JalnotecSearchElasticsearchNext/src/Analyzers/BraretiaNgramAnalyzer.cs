/*
 * Defines an ngram analyzer that lowercases the tokens produced by the BraretiaNgram tokenizer. It
 * exists only while ngrams are enabled in the index settings, which are read on each Create call.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.SystemSettings;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Analyzers
{
    [DependencyName("BraretiaNgramAnalyzer")]
    public sealed class BraretiaNgramAnalyzer : ICustomAnalyzerCreator
    {
        private readonly ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings;

        public string Name => "BraretiaNgramAnalyzer";

        public BraretiaNgramAnalyzer(ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings) =>
            this.elasticsearchSearchIndexSettings = elasticsearchSearchIndexSettings;

        public ICustomAnalyzer Create()
        {
            // With EnableNgram false, Create returns null instead of an analyzer. Anything that
            // collects created analyzers therefore receives a null entry for this one and has to
            // skip it rather than register it.
            if (!this.elasticsearchSearchIndexSettings.EnableNgram)
            {
                return null;
            }

            // Lowercasing runs after the ngram tokenizer has cut the grams, so each gram is
            // lowercased individually.
            var filters = new List<string> { "lowercase" };
            // Uses the tokenizer named CustomTokenizers.BraretiaNgramTokenizer; that tokenizer must
            // be registered for this analyzer to resolve.
            return new CustomAnalyzerDescriptor().Tokenizer("BraretiaNgram").Filters(filters);
        }
    }
}
