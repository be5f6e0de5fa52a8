/*
 * Maps Country on top of the base configuration and defines its many-to-many link to Website
 * through the WebsiteCountry join entity.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class CountryMapping : EntityBaseTypeConfiguration<Country>
    {
        public override void Configure(EntityTypeBuilder<Country> builder)
        {
            base.Configure(builder);
            // The first lambda ties each join row to a Website by WebsiteId and the second to a
            // Country by CountryId.
            builder.HasMany(o => o.Websites)
                .WithMany(o => o.Countries)
                .UsingEntity<WebsiteCountry>(right => right.HasOne(o => o.Website)
                    .WithMany()
                    .HasForeignKey(o => o.WebsiteId), left => left.HasOne(o => o.Country)
                    .WithMany()
                    .HasForeignKey(o => o.CountryId));
        }
    }
}
