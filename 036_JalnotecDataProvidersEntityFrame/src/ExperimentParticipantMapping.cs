/*
 * Configures ExperimentParticipant with the shared base setup and then sets the precision of
 * OrderSubtotal.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class ExperimentParticipantMapping : EntityBaseTypeConfiguration<ExperimentParticipant>
    {
        public override void Configure(EntityTypeBuilder<ExperimentParticipant> builder)
        {
            base.Configure(builder);
            // Precision 18 with scale 5 leaves 13 digits before the decimal point.
            builder.Property(e => e.OrderSubtotal)
                .HasPrecision(18, 5);
        }
    }
}
