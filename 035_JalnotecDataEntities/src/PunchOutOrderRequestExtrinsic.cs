/*
 * Stores one name/value pair for a PunchOutOrderRequest in the PunchOutOrderRequestExtrinsic
 * table; the non-nullable PunchOutOrderRequestId means every pair needs a parent request.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutOrderRequestExtrinsic")]
    public class PunchOutOrderRequestExtrinsic : EntityBase
    {
        public virtual Guid PunchOutOrderRequestId { get; set; }

        public virtual PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// Value has no length cap, unlike Name's 256.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Value { get; set; } = string.Empty;
    }
}
