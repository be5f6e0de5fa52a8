/*
 * Ties each front-end resource version to one required front-end resource through
 * FrontEndResourceId, with no collection configured on the resource side.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class FrontEndResourceVersionMapping : EntityBaseTypeConfiguration<FrontEndResourceVersion>
    {
        public FrontEndResourceVersionMapping()
        {
            HasRequired(e => e.FrontEndResource).WithMany().HasForeignKey(e => e.FrontEndResourceId);
        }
    }
}
