/*
 * Declares a tokenizer creator named "BraretiaNgram" and keeps the SearchIndexSettings passed to
 * its constructor.
 */
using Elasticsearch.Net;
using Jalnotec.Core.Interfaces.Dependency;
using Newtonsoft.Json.Linq;

using Jalnotec.Search.Elasticsearch.SystemSettings;

namespace Jalnotec.Search.Elasticsearch.Tokenizers
{
    /// <summary>
    /// Registered under this dependency name, with an index-facing name of "BraretiaNgram".
    /// </summary>
    [DependencyName("BraretiaNgramTokenizer")]
    public sealed class BraretiaNgramTokenizer : ICustomTokenizerCreator
    {
        /// <summary>
        /// The settings instance comes from the constructor and is not replaced afterwards.
        /// </summary>
        private readonly SearchIndexSettings searchIndexSettings;

        public BraretiaNgramTokenizer(SearchIndexSettings searchIndexSettings)
        {
            this.searchIndexSettings = searchIndexSettings;
        }

        public string Name => "BraretiaNgram";
    }
}
