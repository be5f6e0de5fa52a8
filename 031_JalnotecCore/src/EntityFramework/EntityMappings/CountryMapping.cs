/*
 * Maps Country, linking its websites many-to-many through a named link table keyed by CountryId
 * and WebSiteId.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CountryMapping : EntityBaseTypeConfiguration<Country>
    {
        public CountryMapping()
        {
            this.HasMany(e => e.Websites)
                .WithMany(e => e.Countries)
                .Map(m => m.ToTable("WebSiteCountryView").MapLeftKey("CountryId").MapRightKey("WebSiteId"));

            // The DefaultVatCode link is optional, and both its inverse side and its key column
            // are left to convention.
            this.HasOptional(e => e.DefaultVatCode);
        }
    }
}
