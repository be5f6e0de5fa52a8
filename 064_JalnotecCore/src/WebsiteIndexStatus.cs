namespace Jalnotec.Core
{
    /// <summary>
    /// The product's IndexStatus value that keeps it out of search engines: no brand detail page
    /// is linked for it (the v2 product DTO reads the same value as 1).
    /// </summary>
    public static class WebsiteIndexStatus
    {
        public const int NonIndexable = 1;
    }
}
