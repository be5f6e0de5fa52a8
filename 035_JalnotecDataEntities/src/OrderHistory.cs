/*
 * Holds one stored order record mapped to the OrderHistory table. It carries header text fields,
 * two address groups, money totals, and three child collections for lines, promotions and taxes.
 * Most text fields start as empty strings and carry Required with AllowEmptyStrings, so validation
 * rejects null but accepts empty, while StringLength caps their length. Child rows point back
 * through their own OrderHistoryId and OrderHistory navigation, so the collections here and those
 * back-references describe the same link from both ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("OrderHistory")]
    public class OrderHistory : EntityBase
    {
        /// <summary>
        /// This is the only natural-key field on the entity. An empty string passes validation, so
        /// two records left at the default would share the same key value.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(50), NaturalKeyField]
        public virtual string ErpOrderNumber { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string WebOrderNumber { get; set; } = string.Empty;
        /// <summary>
        /// The initializer runs on every construction and keeps only the date part of the
        /// provider's current time. An order created at 14:35 gets midnight of that same day, and
        /// any later assignment replaces it.
        /// </summary>
        public virtual DateTime OrderDate { get; set; } = DateTimeProvider.Current.Now.Date;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Status { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerNumber { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerSequence { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerPO { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CurrencyCode { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Terms { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string ShipCode { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Salesperson { get; set; } = string.Empty;
        /// <summary>
        /// BT-prefixed fields form one address group and ST-prefixed fields a second with the same
        /// layout. Company, four address lines, city and country allow up to 100 characters; state
        /// and postal code allow up to 50.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string BTCompanyName { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string BTAddress1 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string BTAddress2 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string BTAddress3 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string BTAddress4 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string BTCity { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string BTState { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string BTPostalCode { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string BTCountry { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string STCompanyName { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string STAddress1 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string STAddress2 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string STAddress3 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string STAddress4 { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string STCity { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string STState { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string STPostalCode { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string STCountry { get; set; } = string.Empty;
        /// <summary>
        /// Notes has no StringLength, so validation puts no length cap on it, unlike most other
        /// text fields here.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Notes { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string FulfillmentMethod { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerVatNumber { get; set; } = string.Empty;
        /// <summary>
        /// Allows up to 255 characters, more than any other capped text field on this entity. It
        /// sits alongside the nullable VmiLocationId and its navigation.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(255)]
        public virtual string VmiLocationName { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string OrderSource { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string OrderDeviceType { get; set; } = string.Empty;
        /// <summary>
        /// Money amounts are non-nullable decimals that start at 0. Nothing here derives OrderTotal
        /// from the other amounts, so it holds whatever value is assigned rather than a computed
        /// sum.
        /// </summary>
        public virtual decimal ProductTotal { get; set; }
        public virtual decimal OrderDiscountAmount { get; set; }
        public virtual decimal ProductDiscountAmount { get; set; }
        public virtual decimal ShippingCharges { get; set; }
        public virtual decimal HandlingCharges { get; set; }
        public virtual decimal OtherCharges { get; set; }
        public virtual decimal TaxAmount { get; set; }
        public virtual decimal OrderTotal { get; set; }
        /// <summary>
        /// Nullable, so an absent rate stays distinct from a rate of 0.
        /// </summary>
        public virtual decimal? ConversionRate { get; set; }
        public virtual DateTimeOffset? RequestedDeliveryDate { get; set; }
        /// <summary>
        /// A null id means no admin profile is linked. The navigation beside it has no initializer
        /// and stays null until assigned or loaded.
        /// </summary>
        public virtual Guid? ImpersonatedByAdminUserProfileId { get; set; }
        public virtual AdminUserProfile ImpersonatedByAdminUserProfile { get; set; }
        public virtual bool IsGuestOrder { get; set; }
        public virtual decimal ShippingVatAmount { get; set; }
        public virtual Guid? VmiLocationId { get; set; }
        public virtual VmiLocation VmiLocation { get; set; }

        /// <summary>
        /// Each collection starts as an empty HashSet, so callers can add children without a null
        /// check. An item equal to one already present, by the element's own equality, is not
        /// stored twice.
        /// </summary>
        public virtual ICollection<OrderHistoryLine> OrderHistoryLines { get; set; } = new HashSet<OrderHistoryLine>();
        public virtual ICollection<OrderHistoryPromotion> OrderHistoryPromotions { get; set; } = new HashSet<OrderHistoryPromotion>();
        public virtual ICollection<OrderHistoryTax> OrderHistoryTaxes { get; set; } = new HashSet<OrderHistoryTax>();
    }
}
