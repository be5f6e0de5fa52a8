/*
 * Maps a row assigning a persona to a category, keyed naturally by CategoryId then PersonaId, with
 * navigations to both.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("CategoryPersona")]
    public class CategoryPersona : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CategoryId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid PersonaId { get; set; }

        public virtual Category Category { get; set; }

        public virtual Persona Persona { get; set; }
    }
}
