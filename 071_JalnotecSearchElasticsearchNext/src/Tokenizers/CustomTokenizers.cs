namespace Jalnotec.Search.ElasticsearchNext.Tokenizers
{
    public static class CustomTokenizers
    {
        /// <summary>
        /// Referenced by BraretiaNgramAnalyzer by this exact string.
        /// </summary>
        public const string BraretiaNgramTokenizer = "BraretiaNgram";
    }
}
