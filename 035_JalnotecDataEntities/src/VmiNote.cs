/*
 * A note attached to a VmiBin, with its overridden CreatedOn and VmiBinId as the natural key;
 * IncludeOnOrder is a plain flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("VmiNote")]
    public class VmiNote : EntityBase
    {
        [NaturalKeyField(Order = 1)]
        public override DateTimeOffset CreatedOn { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual Guid VmiBinId { get; set; }

        /// <summary>
        /// Plain Required with no default, so a new note fails validation until Note holds
        /// non-empty text.
        /// </summary>
        [Required]
        public virtual string Note { get; set; }

        public virtual bool IncludeOnOrder { get; set; }

        public virtual VmiBin VmiBin { get; set; }
    }
}
