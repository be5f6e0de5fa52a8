using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.SystemSettings;

namespace Jalnotec.Search.ElasticsearchNext.Tokenizers
{
    /// <summary>
    /// The constructor stores settings, but this class itself defines only the name "BraretiaNgram".
    /// </summary>
    [DependencyName("BraretiaNgramTokenizer")]
    public sealed class BraretiaNgramTokenizer : ICustomTokenizerCreator
    {
        private readonly ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings;

        public string Name => "BraretiaNgram";

        public BraretiaNgramTokenizer(ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings)
        {
            this.elasticsearchSearchIndexSettings = elasticsearchSearchIndexSettings;
        }
    }
}
