/*
 * Maps a category-to-persona pair like CategoryPersona, but with no natural key fields declared.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("CategoryPersonaExtended")]
    public class CategoryPersonaExtended : EntityBase
    {
        public virtual Guid CategoryId { get; set; }

        public virtual Guid PersonaId { get; set; }

        public virtual Category Category { get; set; }

        public virtual Persona Persona { get; set; }
    }
}
