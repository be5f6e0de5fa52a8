/*
 * Holds one line of an open customer order, mapped to OrderLine, with product, quantities, prices,
 * tax codes and dates. It links to its order, product, website, warehouse, promotion result and
 * gift card. Optional single extras hang off it through OrderLineRfq and OrderLineVat, and child
 * collections hold its promotions and configuration values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("OrderLine")]
    public class OrderLine : EntityBase
    {
        /// <summary>
        /// CustomerOrderId, Line and Release, in that order, form the natural key, so the same line
        /// number can repeat across releases within one order.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerOrderId { get; set; }
        [NaturalKeyField(Order = 1)]
        public virtual int Line { get; set; }
        [NaturalKeyField(Order = 2)]
        public virtual int Release { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Status { get; set; } = string.Empty;
        /// <summary>
        /// ProductId and WebsiteId are non-nullable, so every line carries both. WarehouseId and
        /// PromotionResultId further down are nullable and may be absent.
        /// </summary>
        public virtual Guid ProductId { get; set; }
        public virtual Guid WebsiteId { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(2048)]
        public virtual string Description { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)]
        public virtual string Notes { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string UnitOfMeasure { get; set; } = string.Empty;
        public virtual decimal QtyOrdered { get; set; }
        public virtual decimal UnitRegularPrice { get; set; }
        public virtual decimal UnitNetPrice { get; set; }
        public virtual decimal QtyShipped { get; set; }
        /// <summary>
        /// Two independent tax code slots; each may stay empty.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string TaxCode1 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string TaxCode2 { get; set; } = string.Empty;
        public virtual DateTimeOffset? DueDate { get; set; }
        public virtual DateTimeOffset? PromiseDate { get; set; }
        public virtual DateTimeOffset? ShipDate { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string ShipSite { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerPOLine { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string CostCode { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to false. PromotionResultId is separately nullable, so the flag and the link
        /// are set on their own.
        /// </summary>
        public virtual bool IsPromotionItem { get; set; }
        public virtual Guid? PromotionResultId { get; set; }
        public virtual decimal OrderLineOtherCharges { get; set; }
        public virtual decimal TaxAmount { get; set; }
        public virtual Guid? WarehouseId { get; set; }
        public virtual decimal TotalRegularPrice { get; set; }
        public virtual decimal TotalNetPrice { get; set; }
        public virtual CustomerOrder CustomerOrder { get; set; }
        /// <summary>
        /// GiftCard has a navigation but no id property declared on this entity.
        /// </summary>
        public virtual GiftCard GiftCard { get; set; }
        public virtual Product Product { get; set; }
        public virtual PromotionResult PromotionResult { get; set; }
        public virtual Warehouse Warehouse { get; set; }
        public virtual Website Website { get; set; }

        /// <summary>
        /// These are single references rather than collections, so each line reaches at most one
        /// OrderLineRfq and one OrderLineVat through them. Both are null until assigned or loaded.
        /// </summary>
        public virtual OrderLineRfq OrderLineRfq { get; set; }
        public virtual OrderLineVat OrderLineVat { get; set; }
        /// <summary>
        /// Both start as empty HashSets, so children can be added without a null check.
        /// </summary>
        public virtual ICollection<CustomerOrderPromotion> CustomerOrderPromotions { get; set; } = new HashSet<CustomerOrderPromotion>();
        public virtual ICollection<OrderLineConfigurationValue> OrderLineConfigurationValues { get; set; } = new HashSet<OrderLineConfigurationValue>();
        /// <summary>
        /// SmartPart is capped at 256 characters, while ConfigurationViewModel and ConfigDataSet
        /// have no length cap.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(256)]
        public virtual string SmartPart { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)]
        public virtual string ConfigurationViewModel { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)]
        public virtual string ConfigDataSet { get; set; } = string.Empty;
        public virtual decimal UnitListPrice { get; set; }
        public virtual decimal UnitCost { get; set; }
        public virtual decimal NetPriceWithVat { get; set; }
        public virtual decimal UnitPriceWithVat { get; set; }
        /// <summary>
        /// VmiBinId has no matching navigation on this entity, unlike OrderHistoryLine.
        /// </summary>
        public virtual Guid? VmiBinId { get; set; }
    }
}
