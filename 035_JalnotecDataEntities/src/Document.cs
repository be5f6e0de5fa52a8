/*
 * Maps a file record attached to a row of any table, which is named by ParentTable and identified
 * by ParentId, with an optional language.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("Document")]
    public class Document : EntityBase
    {
        public virtual Guid? LanguageId { get; set; }

        /// <summary>
        /// ParentId comes first and Name second in the NaturalKeyField order.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid ParentId { get; set; }

        public virtual Language Language { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 1)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string FilePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string DocumentType { get; set; } = string.Empty;

        /// <summary>
        /// Plain Required rejects the empty string this starts with, so ParentTable must be set
        /// before validation passes.
        /// </summary>
        [Required]
        [StringLength(100)]
        public virtual string ParentTable { get; set; } = string.Empty;
    }
}
