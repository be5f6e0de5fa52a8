/*
 * Creates the sitemap.xml content item. It initializes a SiteMapXml page with a null first
 * argument and "Standard", names it, saves it with the current time from DateTimeProvider and
 * returns it.
 */
using Jalnotec.Data.Entities;
using Jalnotec.ContentLibrary.Services;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Pages
{
    public class SiteMapXmlCreator : AbstractContentCreator<SiteMapXml>
    {
        protected override SiteMapXml Create()
        {
            var created = DateTimeProvider.Current.Now;

            var data = InitializePage<SiteMapXml>(null, "Standard");
            data.Name = "sitemap.xml";

            SaveItem(data, created);

            return data;
        }
    }
}
