namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces
{
    /// <summary>
    /// A file of the sitemap that the file generator serializes: the index (SitemapIndex) or a set
    /// of URLs (SitemapUrlSet).
    /// </summary>
    public interface ISitemapFile
    {
    }
}
