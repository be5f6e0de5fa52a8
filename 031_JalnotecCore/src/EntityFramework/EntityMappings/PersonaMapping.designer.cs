namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    using System;
    using System.Data.Entity.ModelConfiguration;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using Jalnotec.Data.Entities;
    
    public sealed class PersonaMapping : Jalnotec.Data.Providers.EntityFramework.EntityMappings.EntityBaseTypeConfiguration<Jalnotec.Data.Entities.Persona>
    {
        public PersonaMapping()
        {
            this.HasMany(e => e.Categories).WithMany(e => e.Personas).Map(m => {
                m.ToTable("CategoryPersonaView").MapLeftKey("PersonaId"
                    ).MapRightKey("CategoryId");
            }
            );
        }
    }
}
