/*
 * Declares a contract that submits a URL string and returns a boolean.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces
{
    public interface ISitemapProvider
    {
        bool Submit(string url);
    }
}
