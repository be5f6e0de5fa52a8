/*
 * Key strings for per-request cache entries that hold price matrices, inventory, low-stock
 * quantities and the set of visible product ids. Writers and readers share these keys, so they
 * match exactly.
 */
namespace Jalnotec.Core.Caching
{
    public static class Constants
    {
        public const string PriceMatrixPerRequestCacheKey = "PriceMatrixList";
        public const string ChildPriceMatrixPerRequestCacheKey = "ChildPriceMatrixList";
        public const string InventoryPerRequestCacheKey = "ProductInventory";
        public const string ChildInventoryPerRequestCacheKey = "ChildInventory";
        public const string ChildLowStockQtyPerRequestCacheKey = "ChildLowStockQty";
        public const string VisibleProductIdHashSetPerRequestCacheKey = "VisibleProductIdHashSet";
    }
}
