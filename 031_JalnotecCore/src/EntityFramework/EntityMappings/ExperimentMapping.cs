/*
 * Maps Experiment so that each participant must belong to one experiment, and deleting an
 * experiment deletes its participants.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public class ExperimentMapping : EntityBaseTypeConfiguration<Experiment>
    {
        public ExperimentMapping()
        {
            HasMany(e => e.Participants).WithRequired(e => e.Experiment).WillCascadeOnDelete();
        }
    }
}
