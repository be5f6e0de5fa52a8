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
            this.HasMany<Jalnotec.Data.Entities.Category>((Expression<Func<Jalnotec.Data.Entities.Persona, System.Collections.Generic.ICollection<Category>>>)((e) => e.Categories)).WithMany((Expression<Func<Category, System.Collections.Generic.ICollection<Jalnotec.Data.Entities.Persona>>>)((e) => e.Personas)).Map(m => {
                m.ToTable("CategoryPersonaView").MapLeftKey("PersonaId"
                    ).MapRightKey("CategoryId");
            }
            );
        }
    }
}
