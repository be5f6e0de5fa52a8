/*
 * Maps compiled theme resource content to an optional front-end resource through the
 * FrontEndResourceId foreign key.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class ThemeVersionResourceCompiledContentMapping : EntityBaseTypeConfiguration<ThemeVersionResourceCompiledContent>
    {
        public ThemeVersionResourceCompiledContentMapping()
        {
            // HasOptional lets FrontEndResourceId be null, and the empty WithMany() leaves the
            // resource without an inverse navigation.
            this.HasOptional(e => e.FrontEndResource).WithMany().HasForeignKey(e => e.FrontEndResourceId);
        }
    }
}
