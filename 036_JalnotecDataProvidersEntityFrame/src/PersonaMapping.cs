/*
 * Configures Persona after the base setup, giving BoostValue a fixed decimal scale.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class PersonaMapping : EntityBaseTypeConfiguration<Persona>
    {
        public override void Configure(EntityTypeBuilder<Persona> builder)
        {
            base.Configure(builder);

            // With decimal(18,5), a boost of 1.25 or 0.00001 is kept exactly.
            builder.Property(e => e.BoostValue).HasPrecision(18, 5);
        }
    }
}
