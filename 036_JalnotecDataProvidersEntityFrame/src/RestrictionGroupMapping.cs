/*
 * Maps RestrictionGroup and links restriction groups to websites in a many-to-many relationship.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class RestrictionGroupMapping : EntityBaseTypeConfiguration<RestrictionGroup>
    {
        public override void Configure(EntityTypeBuilder<RestrictionGroup> builder)
        {
            base.Configure(builder);

            // RestrictionGroupWebsite is the join entity: the first lambda sets its WebsiteId key
            // and the second its RestrictionGroupId key. WithMany() gives neither end a collection
            // of join rows.
            builder.HasMany(e => e.Websites)
                .WithMany(e => e.RestrictionGroups)
                .UsingEntity<RestrictionGroupWebsite>(
                    right => right.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId),
                    left => left.HasOne(o => o.RestrictionGroup).WithMany().HasForeignKey(o => o.RestrictionGroupId));
        }
    }
}
