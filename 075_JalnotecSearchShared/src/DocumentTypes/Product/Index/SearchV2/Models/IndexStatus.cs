namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    /// <summary>
    /// The values of a product's IndexStatus column that the index build reads: an incremental build
    /// takes the products marked 1, and products marked 2 are never indexed.
    /// </summary>
    internal static class IndexStatus
    {
        public const int Pending = 1;

        public const int NotIndexed = 2;
    }
}
