/*
 * Holds the string constant that names the one custom tokenizer.
 */
namespace Jalnotec.Search.Elasticsearch.Tokenizers
{
    public static class CustomTokenizers
    {
        public const string BraretiaNgramTokenizer = "BraretiaNgram";
    }
}
