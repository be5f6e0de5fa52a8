/*
 * Stores the sitemap domain and filename in non-Unicode string columns.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class WebsiteSitemapMapping : EntityBaseTypeConfiguration<WebsiteSitemap>
    {
        public WebsiteSitemapMapping()
        {
            // Non-Unicode columns map to varchar on SQL Server, so characters outside the column's
            // code page may not round-trip.
            Property(e => e.Domain).IsUnicode(false);
            Property(e => e.Filename).IsUnicode(false);
        }
    }
}
