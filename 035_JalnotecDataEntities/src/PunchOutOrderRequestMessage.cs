/*
 * Records a typed message about punch-out order processing in the PunchOutOrderRequestMessage
 * table, with its type up to 128 characters and its text unlimited.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutOrderRequestMessage")]
    public class PunchOutOrderRequestMessage : EntityBase
    {
        /// <summary>
        /// Both parent keys are nullable and nothing here requires either, so a message can attach
        /// to a request, to one item, to both or to neither.
        /// </summary>
        public virtual Guid? PunchOutOrderRequestId { get; set; }

        public virtual Guid? PunchOutOrderRequestItemOutId { get; set; }

        public virtual PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        public virtual PunchOutOrderRequestItemOut PunchOutOrderRequestItemOut { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ValidationMessageType { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string Message { get; set; } = string.Empty;
    }
}
