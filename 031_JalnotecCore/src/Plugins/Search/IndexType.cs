/*
 * String keys for the three index types: product, category and content.
 */
namespace Jalnotec.Core.Plugins.Search
{
    public static class IndexType
    {
        public const string Product = "product";
        public const string Category = "category";
        public const string Content = "content";
    }
}
