/*
 * Maps a customer row to the Customer table, with address and contact text, aging and credit
 * amounts, shipping and tax settings, nullable ids with navigation properties, and many
 * collections of related records. Archiving runs only through IsActive: Archive and Restore flip
 * it on the instance, Archived returns the matching query predicate, and ApplyArchived filters an
 * untyped query with it. All four must change together if the flag changes. String columns start
 * empty and are mostly Required with AllowEmptyStrings, so null fails validation while empty text
 * passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("Customer")]
    public class Customer : EntityBase, IArchivable<Customer>
    {
        public const string AbandonedCartNumber = "ABANDONED CART";

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string Address1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string Address2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string Address3 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string Address4 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string Attention { get; set; } = string.Empty;
        
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string BankCode { get; set; } = string.Empty;

        /// <summary>
        /// Six aging amounts, buckets 1 to 5 plus a future bucket, all plain decimals that default
        /// to 0, so an unset bucket and an empty one look the same.
        /// </summary>
        public virtual decimal AgingBucket1 { get; set; }

        public virtual decimal AgingBucket2 { get; set; }

        public virtual decimal AgingBucket3 { get; set; }

        public virtual decimal AgingBucket4 { get; set; }

        public virtual decimal AgingBucket5 { get; set; }

        public virtual decimal AgingBucketFuture { get; set; }

        public virtual bool AllowDropShip { get; set; }

        public virtual Country Country { get; set; }

        public virtual Guid? CountryId { get; set; }

        public virtual bool CreditHold { get; set; }

        public virtual decimal CreditLimit { get; set; }

        public virtual Currency Currency { get; set; }

        public virtual Guid? CurrencyId { get; set; }

        public virtual Warehouse DefaultWarehouse { get; set; }

        public virtual Guid? DefaultWarehouseId { get; set; }

        public virtual decimal DiscountPercent { get; set; }

        public virtual decimal Distance { get; set; }

        public virtual bool DropShipFeeRequired { get; set; }

        public virtual bool IsBillTo { get; set; }

        public virtual bool IsDropShip { get; set; }

        public virtual bool IsGuest { get; set; }

        public virtual bool IsShipTo { get; set; }

        public virtual bool IsSoldTo { get; set; }

        public virtual bool IsPoRequired { get; set; }

        /// <summary>
        /// Parent and PricingCustomer both refer back to Customer, so a customer can point at other
        /// customers; the id properties are nullable, so a customer may have neither.
        /// </summary>
        public virtual Guid? ParentId { get; set; }

        public virtual Customer Parent { get; set; }

        public virtual Customer PricingCustomer { get; set; }

        public virtual Guid? PricingCustomerId { get; set; }

        public virtual Guid? PrimarySalespersonId { get; set; }

        public virtual Salesperson PrimarySalesperson { get; set; }

        public virtual bool SendEmail { get; set; }

        public virtual State State { get; set; }

        public virtual Guid? StateId { get; set; }

        public virtual bool IsVmiLocation { get; set; }

        public virtual ShipVia ShipVia { get; set; }

        public virtual Guid? ShipViaId { get; set; }

        /// <summary>
        /// Only sets IsActive to false on this instance and saves nothing; Restore is its exact
        /// reverse.
        /// </summary>
        public void Archive()
        {
            IsActive = false;
        }

        /// <summary>
        /// Returns an expression tree rather than a compiled delegate, so a LINQ provider can read
        /// it and turn it into a query condition. It tests the lambda parameter, not this instance,
        /// so every Customer returns the same predicate.
        /// </summary>
        public Expression<Func<Customer, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            IsActive = true;
        }

        /// <summary>
        /// Example: ApplyArchived(query, true) keeps rows whose IsActive is false, while
        /// ApplyArchived(query, false) applies the Not() form of that same predicate. Because both
        /// branches come from one expression, the two views cannot drift apart.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            return !isArchived ? query.Where(Archived().Not()) : query.Where(Archived());
        }

        /// <summary>
        /// Stored as the enum member's name, so a new customer holds the text "None". The column is
        /// free text up to 50 characters, so reading it as the enum means parsing that text.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string BudgetEnforcementLevel { get; set; } = Jalnotec.Core.Interfaces.EnumTypes.BudgetEnforcementLevel.None.ToString();

        /// <summary>
        /// Every collection below starts as an empty HashSet, so a new Customer never exposes a
        /// null collection.
        /// </summary>
        public virtual ICollection<BudgetCalendar> BudgetCalendars { get; set; } = new HashSet<BudgetCalendar>();

        public virtual ICollection<Carrier> Carriers { get; set; } = new HashSet<Carrier>();

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string City { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string CompanyName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string CostCodeDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CurrencyCode { get; set; } = string.Empty;

        public virtual ICollection<CustomerCostCode> CustomerCostCodes { get; set; } = new HashSet<CustomerCostCode>();

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerNumber { get; set; } = string.Empty;

        public virtual ICollection<CustomerOrder> CustomerOrders { get; set; } = new HashSet<CustomerOrder>();

        public virtual ICollection<CustomerProduct> CustomerProducts { get; set; } = new HashSet<CustomerProduct>();

        public virtual ICollection<CustomerProductSet> CustomerProductSets { get; set; } = new HashSet<CustomerProductSet>();

        public virtual ICollection<RestrictionGroupCustomer> RestrictionGroupCustomers { get; set; } = new HashSet<RestrictionGroupCustomer>();

        /// <summary>
        /// Restriction groups and products each appear in two separate collections, exceptions and
        /// additions, so the same element type is linked to a customer in two distinct ways.
        /// </summary>
        public virtual ICollection<RestrictionGroup> RestrictionGroupExceptions { get; set; } = new HashSet<RestrictionGroup>();
        
        public virtual ICollection<RestrictionGroup> RestrictionGroupAdditions { get; set; } = new HashSet<RestrictionGroup>();
        
        public virtual ICollection<Product> ProductVisibilityExceptions { get; set; } = new HashSet<Product>();
        
        public virtual ICollection<Product> ProductVisibilityAdditions { get; set; } = new HashSet<Product>();

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerSequence { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerType { get; set; } = string.Empty;

        public virtual ICollection<UserProfile> UserProfiles { get; set; } = new HashSet<UserProfile>();

        /// <summary>
        /// Has StringLength but no Required, so null passes validation here, unlike most string
        /// columns.
        /// </summary>
        [StringLength(1024)]
        public virtual string CustomLandingPage { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string DefaultCostCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(256)]
        public virtual string Email { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string EndUserType { get; set; } = string.Empty;

        /// <summary>
        /// Order 0 here and Order 1 on ErpSequence fix ErpNumber as the first of the two
        /// NaturalKeyField properties.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(50), NaturalKeyField(Order = 0)]
        public virtual string ErpNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50), NaturalKeyField(Order = 1)]
        public virtual string ErpSequence { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Fax { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string FirstName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string FreightTerms { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true, so a new customer is active and not archived; Archive, Restore,
        /// Archived and ApplyArchived all read or write only this flag.
        /// </summary>
        public virtual bool IsActive { get; set; } = true;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string LastName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(1024)]
        public virtual string LogoImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string MiddleName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Phone { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string PriceCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string ShipCode { get; set; } = string.Empty;

        /// <summary>
        /// ShipEarly, ShipPartial and CarryOverUnusedMonthlyBalances default to true, while most
        /// other bool properties here start false.
        /// </summary>
        public virtual bool ShipEarly { get; set; } = true;

        public virtual bool ShipPartial { get; set; } = true;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string ShipSite { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string TaxCode1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string TaxCode2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string TermsCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string Territory { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string VatNumber { get; set; } = string.Empty;

        public virtual bool CarryOverUnusedMonthlyBalances { get; set; } = true;

        public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

        public virtual ICollection<WishList> WishLists { get; set; } = new HashSet<WishList>();

        /// <summary>
        /// A separate collection of the same element type as WishLists; adding a wish list to one
        /// does not add it to the other.
        /// </summary>
        public virtual ICollection<WishList> GlobalWishLists { get; set; } = new HashSet<WishList>();
    }
}
