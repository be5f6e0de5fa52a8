/*
 * Stores one name/value pair for a single PunchOutOrderRequestItemOut in the
 * PunchOutOrderRequestItemOutExtrinsic table; the non-nullable PunchOutOrderRequestItemOutId means
 * each pair must belong to an item.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutOrderRequestItemOutExtrinsic")]
    public class PunchOutOrderRequestItemOutExtrinsic : EntityBase
    {
        public virtual Guid PunchOutOrderRequestItemOutId { get; set; }

        public virtual PunchOutOrderRequestItemOut PunchOutOrderRequestItemOut { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// Value has no length cap, while Name stops at 256 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Value { get; set; } = string.Empty;
    }
}
