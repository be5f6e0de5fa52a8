/*
 * Holds a Name/Value string pair tied to a ParentId and a ParentTable name. ParentId and Name
 * carry NaturalKeyField orders 0 and 1.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Core.Interfaces.Data;

    [Table("CustomProperty")]
    public class CustomProperty : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ParentId { get; set; }

        /// <summary>
        /// AllowEmptyStrings = false makes validation reject the empty default, so ParentTable must
        /// be set to non-empty text of at most 100 characters.
        /// </summary>
        [StringLength(100)]
        [Required(AllowEmptyStrings = false)]
        public virtual string ParentTable { get; set; } = string.Empty;

        [StringLength(100)]
        [NaturalKeyField(Order = 1)]
        [Required(AllowEmptyStrings = true)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string Value { get; set; } = string.Empty;
    }
}
