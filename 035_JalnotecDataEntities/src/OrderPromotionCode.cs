/*
 * Records one promotion code entered against a customer order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("OrderPromotionCode")]
    public class OrderPromotionCode : EntityBase
    {
        /// <summary>
        /// CustomerOrderId and Code form the natural key, so each code appears at most once per
        /// order under that key; an empty code passes validation.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerOrderId { get; set; }
        public virtual CustomerOrder CustomerOrder { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(50), NaturalKeyField(Order = 1)]
        public virtual string Code { get; set; } = string.Empty;
    }
}
