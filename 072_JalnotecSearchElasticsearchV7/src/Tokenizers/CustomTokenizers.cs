/*
 * Name by which the ngram analyzer references its custom tokenizer.
 */
namespace Jalnotec.Search.ElasticsearchV7.Tokenizers
{
	public static class CustomTokenizers
	{
		public const string BraretiaNgramTokenizer = "BraretiaNgram";
	}
}
