/*
 * Maps the PriceMatrix table, where each row is a pricing record identified by a seven-part
 * natural key: RecordType, CurrencyCode, Warehouse, UnitOfMeasure, CustomerKeyPart, ProductKeyPart
 * and ActivateOn, in that key order. Beside the key it carries eleven numbered slots in each of
 * five parallel series, free-text CalculationFlags, and optional links to a Customer and a
 * Product. Archiving is time-based: Archive stamps DeactivateOn, Restore clears it, and Archived
 * builds a query predicate that ApplyArchived either applies or negates to keep archived or
 * current rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("PriceMatrix")]
    public class PriceMatrix : EntityBase, IArchivable<PriceMatrix>, IArchivable
    {
        /// <summary>
        /// String values meant for RecordType, held as plain constants; nothing in this class
        /// checks that RecordType matches one of them, and several join two names with a slash,
        /// such as "Customer/Product".
        /// </summary>
        public class RecordTypeName

        {
            public const string Product = "Product";
            public const string ProductSale = "Product Sale";
            public const string ParentCustomer = "Parent Customer";
            public const string ParentCustomerPriceCode = "Parent Customer Price Code";
            public const string ParentCustomerPriceCodeProductPriceCode = "Parent Customer Price Code/Product Price Code";
            public const string ParentCustomerProduct = "Parent Customer/Product";
            public const string ProductPromotion = "Product Promotion";
            public const string ProductPriceCodePromotion = "Product Price Code Promotion";
            public const string ParentCustomerProductPriceCode = "Parent Customer/Product Price Code";
            public const string ParentCustomerProductPriceLine = "Parent Customer/Product Price Line";
            public const string ParentCustomerProductPriceCategory = "Parent Customer/Product Price Category";
            public const string ParentCustomerPriceCodeProduct = "Parent Customer Price Code/Product";
            public const string ProductPriceCode = "Product Price Code";
            public const string Customer = "Customer";
            public const string CustomerProduct = "Customer/Product";
            public const string CustomerProductPriceCode = "Customer/Product Price Code";
            public const string CustomerProductPriceLine = "Customer/Product Price Line";
            public const string CustomerProductPriceCategory = "Customer/Product Price Category";
            public const string CustomerProductPromotion = "Customer/Product Promotion";
            public const string CustomerPriceCode = "Customer Price Code";
            public const string CustomerPriceCodeProduct = "Customer Price Code/Product";
            public const string CustomerPriceCodeProductPriceCode = "Customer Price Code/Product Price Code";
            public const string CustomerPriceCodeProductPromotion = "Customer Price Code/Product Promotion";
        }

        /// <summary>
        /// AltAmount01 to AltAmount11 are one of five eleven-slot series, with AdjustmentType,
        /// Amount, BreakQty and PriceBasis, that share the suffixes 01 to 11; decimals default to
        /// 0, so an unset slot reads as zero rather than as missing.
        /// </summary>
        public virtual decimal AltAmount01 { get; set; }

        public virtual decimal AltAmount02 { get; set; }

        public virtual decimal AltAmount03 { get; set; }

        public virtual decimal AltAmount04 { get; set; }

        public virtual decimal AltAmount05 { get; set; }

        public virtual decimal AltAmount06 { get; set; }

        public virtual decimal AltAmount07 { get; set; }

        public virtual decimal AltAmount08 { get; set; }

        public virtual decimal AltAmount09 { get; set; }

        public virtual decimal AltAmount10 { get; set; }

        public virtual decimal AltAmount11 { get; set; }

        /// <summary>
        /// Activation date and time.
        /// </summary>
        [NaturalKeyField(Order = 6)]
        public virtual DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;

        /// <summary>
        /// Each AdjustmentType slot, like every string in this entity, starts empty so the
        /// Required(AllowEmptyStrings = true) check passes on a new row, and is capped at 50
        /// characters.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType01 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType02 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType03 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType04 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType05 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType06 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType07 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType08 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType09 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType10 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AdjustmentType11 { get; set; } = string.Empty;

        /// <summary>
        /// Amount01 to Amount11 sit beside the slots with the same suffix in the other series;
        /// nothing in this class enforces that filled slots are contiguous or that BreakQty values
        /// rise from one slot to the next.
        /// </summary>
        public virtual decimal Amount01 { get; set; }

        public virtual decimal Amount02 { get; set; }

        public virtual decimal Amount03 { get; set; }

        public virtual decimal Amount04 { get; set; }

        public virtual decimal Amount05 { get; set; }

        public virtual decimal Amount06 { get; set; }

        public virtual decimal Amount07 { get; set; }

        public virtual decimal Amount08 { get; set; }

        public virtual decimal Amount09 { get; set; }

        public virtual decimal Amount10 { get; set; }

        public virtual decimal Amount11 { get; set; }

        /// <summary>
        /// BreakQty is decimal rather than int, so fractional quantities can be stored; like the
        /// other decimal slots it defaults to 0.
        /// </summary>
        public virtual decimal BreakQty01 { get; set; }

        public virtual decimal BreakQty02 { get; set; }

        public virtual decimal BreakQty03 { get; set; }

        public virtual decimal BreakQty04 { get; set; }

        public virtual decimal BreakQty05 { get; set; }

        public virtual decimal BreakQty06 { get; set; }

        public virtual decimal BreakQty07 { get; set; }

        public virtual decimal BreakQty08 { get; set; }

        public virtual decimal BreakQty09 { get; set; }

        public virtual decimal BreakQty10 { get; set; }

        public virtual decimal BreakQty11 { get; set; }

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CalculationFlags { get; set; } = string.Empty;

        /// <summary>
        /// ISO 4217 Currency code.
        /// </summary>
        [NaturalKeyField(Order = 1), Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CurrencyCode { get; set; } = string.Empty;

        /// <summary>
        /// CustomerKeyPart is natural key position 4 and ProductKeyPart position 5; both start
        /// empty, and an empty string is still a key value, so two rows that differ only by one of
        /// them filling in this part have different keys.
        /// </summary>
        [NaturalKeyField(Order = 4), Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerKeyPart { get; set; } = string.Empty;

        /// <summary>
        /// Deactivation date and time.
        /// </summary>
        public virtual DateTimeOffset? DeactivateOn { get; set; }

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis01 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis02 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis03 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis04 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis05 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis06 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis07 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis08 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis09 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis10 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceBasis11 { get; set; } = string.Empty;

        [NaturalKeyField(Order = 5), Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string ProductKeyPart { get; set; } = string.Empty;

        /// <summary>
        /// RecordType is the first natural key part; the longest RecordTypeName value, "Parent
        /// Customer Price Code/Product Price Code", is 45 characters and so fits this 50-character
        /// limit.
        /// </summary>
        [NaturalKeyField(Order = 0), Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string RecordType { get; set; } = string.Empty;

        /// <summary>
        /// CustomerId and ProductId are nullable, so a row may link to neither; the string key
        /// parts, not these ids, make up the natural key.
        /// </summary>
        public virtual Guid? CustomerId { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual Guid? ProductId { get; set; }

        public virtual Product Product { get; set; }

        [NaturalKeyField(Order = 3), Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string UnitOfMeasure { get; set; } = string.Empty;

        [NaturalKeyField(Order = 2), Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Warehouse { get; set; } = string.Empty;

        /// <summary>
        /// Archives a <see cref="PriceMatrix"/>.
        /// </summary>
        public void Archive()
        {
            // Stamps the current time from DateTimeProvider; because Archived compares with a
            // strict greater-than, the row only counts as archived once a later instant is read.
            this.DeactivateOn = DateTimeProvider.Current.Now;
        }

        /// <summary>
        /// Determines whether the specified <see cref="PriceMatrix"/> is archived.
        /// </summary>
        public Expression<Func<PriceMatrix, bool>> Archived()
        {
            // now is read once, when the predicate is built, and captured as a constant, so the
            // same cut-off applies to every row however late the query runs.
            var now = DateTimeProvider.Current.Now;
            // ActivateOn is not tested here, unlike in PaymentMethod, so only deactivation
            // decides: with DeactivateOn 10:00 and now 10:05 the row is archived, while
            // DeactivateOn null or 10:10 leaves it current.
            return x => x.DeactivateOn != null && now > x.DeactivateOn.Value;
        }

        /// <summary>
        /// Restores an archived <see cref="PriceMatrix"/>.
        /// </summary>
        public void Restore()
        {
            // Clearing DeactivateOn makes the null test in Archived fail, so the row reads as
            // current again at once.
            this.DeactivateOn = null;
        }

        /// <inheritdoc />
        public IQueryable ApplyArchived(IQueryable query, bool isArchived) =>
            !isArchived ? query.Where(Archived().Not()) : query.Where(Archived());
    }
}
