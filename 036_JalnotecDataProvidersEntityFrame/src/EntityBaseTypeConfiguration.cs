/*
 * Supplies the configuration that every mapping class shown here inherits: any EntityBase type
 * gets a one-to-many CustomProperties collection whose rows point back through ParentId.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class EntityBaseTypeConfiguration<T> : IEntityTypeConfiguration<T>, ICommerceContextMapping
        where T : EntityBase
    {
        /// <summary>
        /// Overrides must call base.Configure, or that entity loses its custom-property
        /// relationship.
        /// </summary>
        public virtual void Configure(EntityTypeBuilder<T> builder)
        {
            builder.HasMany(e => e.CustomProperties)
                .WithOne()
                .HasForeignKey(o => o.ParentId);
        }
    }
}
