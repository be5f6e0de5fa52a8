/*
 * Carries one translated property: its audit fields, the owning row identified by ParentTable and
 * ParentId, the language, the property Name, and the base and translated text. String members and
 * ParentId start as empty values rather than null, so an unset record reads as empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Dtos
{
    public class TranslationPropertyDto
    {
        /// <summary>
        /// Marked as the key through DataAnnotations' KeyAttribute.
        /// </summary>
        [Key]
        public virtual Guid Id { get; set; }

        public virtual DateTimeOffset CreatedOn { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual DateTimeOffset ModifiedOn { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual string ParentTable { get; set; } = string.Empty;

        public virtual Guid ParentId { get; set; } = Guid.Empty;

        public virtual Guid LanguageId { get; set; }

        public virtual string Name { get; set; } = string.Empty;

        public virtual string BaseValue { get; set; } = string.Empty;

        public virtual string TranslatedValue { get; set; } = string.Empty;

        /// <summary>
        /// Navigation to the Language entity, separate from the LanguageId value above.
        /// </summary>
        public virtual Language Language { get; set; }
    }
}
