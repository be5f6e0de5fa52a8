/*
 * Maps ExperimentParticipant, with ExperimentId as the foreign key of the required Experiment link
 * and OrderSubtotal stored as decimal(18, 5). ExperimentMapping configures the same link from the
 * other side, so the two must agree.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public class ExperimentParticipantMapping : EntityBaseTypeConfiguration<ExperimentParticipant>
    {
        public ExperimentParticipantMapping()
        {
            HasRequired(e => e.Experiment).WithMany(x => x.Participants).HasForeignKey(e => e.ExperimentId);
            Property(e => e.OrderSubtotal).HasPrecision(18, 5);
        }
    }
}
