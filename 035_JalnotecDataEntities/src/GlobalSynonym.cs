/*
 * Stores a synonym row in the GlobalSynonym table: within a SynonymType, a LookupValue is paired
 * with a MappedValue and a Description, with an optional parent id and Language. SynonymType then
 * LookupValue, in that order, are the natural key fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("GlobalSynonym")]
    public class GlobalSynonym : EntityBase
    {
        public virtual Guid? ParentId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 0)]
        public virtual string SynonymType { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 1)]
        public virtual string LookupValue { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string MappedValue { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// Nullable, so a synonym need not belong to any language.
        /// </summary>
        public virtual Guid? LanguageId { get; set; }

        public virtual Language Language { get; set; }
    }
}
