/*
 * Holds one line of a stored order, mapped to OrderHistoryLine, with product, quantity, price, tax
 * and RMA figures. It links to its parent through OrderHistoryId and the OrderHistory navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("OrderHistoryLine")]
    public class OrderHistoryLine : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid OrderHistoryId { get; set; }
        /// <summary>
        /// This is a decimal here, unlike the int Line and Release on OrderLine, so fractional line
        /// numbers can be stored.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual decimal LineNumber { get; set; }
        [NaturalKeyField(Order = 2)]
        public virtual decimal ReleaseNumber { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerNumber { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerSequence { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string LineType { get; set; } = string.Empty;
        /// <summary>
        /// RequiredDate is a DateTimeOffset and keeps an offset, while LastShipDate further down is
        /// a plain DateTime.
        /// </summary>
        public virtual DateTimeOffset? RequiredDate { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Status { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string ProductErpNumber { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerProductNumber { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string LinePOReference { get; set; } = string.Empty;
        /// <summary>
        /// Allows up to 2048 characters, the longest capped field on this line entity.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(2048)]
        public virtual string Description { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Warehouse { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)]
        public virtual string Notes { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string UnitOfMeasure { get; set; } = string.Empty;
        public virtual DateTime? LastShipDate { get; set; }
        /// <summary>
        /// QtyOrdered and QtyShipped sit beside separate InventoryQty values. Ordered and inventory
        /// quantities are kept as two independent pairs, and nothing here converts one into the
        /// other.
        /// </summary>
        public virtual decimal QtyOrdered { get; set; }
        public virtual decimal QtyShipped { get; set; }
        public virtual decimal InventoryQtyOrdered { get; set; }
        public virtual decimal InventoryQtyShipped { get; set; }
        public virtual decimal UnitNetPrice { get; set; }
        public virtual decimal DiscountPercent { get; set; }
        public virtual decimal UnitDiscountAmount { get; set; }
        public virtual decimal TotalDiscountAmount { get; set; }
        public virtual decimal TotalRegularPrice { get; set; }
        public virtual decimal TotalNetPrice { get; set; }
        /// <summary>
        /// The RMA quantities default to 0 and are stored independently of the shipped quantity.
        /// </summary>
        public virtual decimal RmaQtyRequested { get; set; }
        public virtual decimal RmaQtyReceived { get; set; }
        public virtual OrderHistory OrderHistory { get; set; }
        public virtual decimal UnitListPrice { get; set; }
        public virtual decimal UnitRegularPrice { get; set; }
        public virtual decimal UnitCost { get; set; }
        public virtual decimal OrderLineOtherCharges { get; set; }
        public virtual decimal TaxRate { get; set; }
        public virtual decimal TaxAmount { get; set; }
        public virtual decimal NetPriceWithVat { get; set; }
        public virtual decimal UnitPriceWithVat { get; set; }
        /// <summary>
        /// ConfigDataSet has no StringLength, so validation does not cap its length.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string ConfigDataSet { get; set; } = string.Empty;
        /// <summary>
        /// Nullable, so a line may have no bin. The VmiBin navigation is null until assigned or
        /// loaded.
        /// </summary>
        public virtual Guid? VmiBinId { get; set; }
        public virtual VmiBin VmiBin { get; set; }
    }
}
