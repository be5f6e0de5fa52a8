/*
 * Holds the lower-case string names of four index types.
 */
namespace Jalnotec.Core.Plugins.Search
{
    public static class IndexType
    {
        public const string Product = "product";

        public const string Category = "category";

        public const string Content = "content";

        public const string DynamicPersonalizationEvent = "dynamicpersonalizationevent";
    }
}
