using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.SystemSettings;
using Nest;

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

        /// <summary>
        /// Segments of the configured lengths, over letters, digits, punctuation and symbols, so that
        /// part of a product number matches.
        /// </summary>
        public ITokenizer Create()
        {
            return new NGramTokenizer
            {
                MinGram = this.elasticsearchSearchIndexSettings.MinimumNgramLength,
                MaxGram = this.elasticsearchSearchIndexSettings.MaximumNgramLength,
                TokenChars = new[] { TokenChar.Letter, TokenChar.Digit, TokenChar.Punctuation, TokenChar.Symbol }
            };
        }
    }
}
