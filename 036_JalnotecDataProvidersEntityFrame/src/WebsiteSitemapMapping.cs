/*
 * Maps WebsiteSitemap with only the inherited base configuration and adds nothing.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WebsiteSitemapMapping : EntityBaseTypeConfiguration<WebsiteSitemap>
    {
    }
}
