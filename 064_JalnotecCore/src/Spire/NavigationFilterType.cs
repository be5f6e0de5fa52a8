/*
 * Lists four navigation filter kinds: retrieving page, retrieving links, pre-mapping, sitemap.
 */
namespace Jalnotec.Core.Spire
{
    public enum NavigationFilterType
    {
        RetrievingPage,

        RetrievingLinks,

        PreMapping,

        Sitemap,
    }
}
