/*
 * Models a customer account mapped to the Customer table. It holds the ERP identity, address and
 * contact text, credit and aging amounts, shipping and tax settings, and links to orders,
 * products, restriction groups, websites and wish lists. A customer can point to other customers
 * through Parent and PricingCustomer. Through IArchivable<Customer> it is archived by clearing
 * IsActive and restored by setting it again. ApplyArchived turns the same IsActive test into a
 * query filter, so archiving only changes that flag.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Interfaces;

    [System.ComponentModel.DataAnnotations.Schema.Table("Customer")]
    public class Customer : EntityBase, IArchivable<Customer>
    {
        public const string AbandonedCartNumber = "ABANDONED CART";

        /// <summary>
        /// Six aging amounts: buckets 1 to 5 plus AgingBucketFuture. All are non-nullable decimals,
        /// so an unset bucket reads as 0.
        /// </summary>
        public virtual decimal AgingBucket1 { get; set; }

        public virtual decimal AgingBucket2 { get; set; }

        public virtual decimal AgingBucket3 { get; set; }

        public virtual decimal AgingBucket4 { get; set; }

        public virtual decimal AgingBucket5 { get; set; }

        public virtual decimal AgingBucketFuture { get; set; }

        public virtual bool AllowDropShip { get; set; }

        /// <summary>
        /// Each single reference here (Country, Currency, DefaultWarehouse, State, ShipVia) is
        /// paired with a nullable Id property, so each is optional and a null Id means no link.
        /// </summary>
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
        /// ParentId/Parent and PricingCustomerId/PricingCustomer both refer to rows of this same
        /// Customer type, and both are optional.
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

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address3 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address4 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Attention { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string BankCode { get; set; } = string.Empty;

        public virtual ICollection<BudgetCalendar> BudgetCalendars { get; set; } = new HashSet<BudgetCalendar>();

        /// <summary>
        /// Stores the enum member's name as text, so a new customer defaults to "Disabled".
        /// Renaming that enum member would change the default written for new customers but not
        /// values already stored.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string BudgetEnforcementLevel { get; set; } =
            Core.Interfaces.EnumTypes.BudgetEnforcementLevel.Disabled.ToString();

        public virtual ICollection<Carrier> Carriers { get; set; } = new HashSet<Carrier>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string City { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string CompanyName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string CostCodeDescription { get; set; } = string.Empty;

        /// <summary>
        /// The CurrencyCode text sits alongside CurrencyId/Currency, and nothing in this class
        /// keeps them in step, so code that changes one must set the other itself.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CurrencyCode { get; set; } = string.Empty;

        /// <summary>
        /// Every collection property starts as an empty HashSet, so a new Customer can be added to
        /// without a null check.
        /// </summary>
        public virtual ICollection<CustomerCostCode> CustomerCostCodes { get; set; } = new HashSet<CustomerCostCode>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerNumber { get; set; } = string.Empty;

        public virtual ICollection<CustomerOrder> CustomerOrders { get; set; } = new HashSet<CustomerOrder>();

        public virtual ICollection<CustomerProduct> CustomerProducts { get; set; } = new HashSet<CustomerProduct>();

        public virtual ICollection<CustomerProductSet> CustomerProductSets { get; set; } =
            new HashSet<CustomerProductSet>();

        public virtual ICollection<RestrictionGroupCustomer> RestrictionGroupCustomers { get; set; } = new HashSet<RestrictionGroupCustomer>();

        /// <summary>
        /// Exceptions and Additions are separate collections of the same element type
        /// (RestrictionGroup here, Product just below), so the two sets of links have to be told
        /// apart by whatever maps them.
        /// </summary>
        public virtual ICollection<RestrictionGroup> RestrictionGroupExceptions { get; set; } =
            new HashSet<RestrictionGroup>();

        public virtual ICollection<RestrictionGroup> RestrictionGroupAdditions { get; set; } =
            new HashSet<RestrictionGroup>();

        public virtual ICollection<Product> ProductVisibilityExceptions { get; set; } = new HashSet<Product>();

        public virtual ICollection<Product> ProductVisibilityAdditions { get; set; } = new HashSet<Product>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerSequence { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerType { get; set; } = string.Empty;

        public virtual ICollection<UserProfile> UserProfiles { get; set; } = new HashSet<UserProfile>();

        /// <summary>
        /// CustomLandingPage has no Required attribute, so null passes validation here, though it
        /// still starts empty.
        /// </summary>
        [StringLength(1024)]
        public virtual string CustomLandingPage { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string DefaultCostCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string Email { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string EndUserType { get; set; } = string.Empty;

        /// <summary>
        /// ErpNumber and ErpSequence together form the natural key, in that order; each may be
        /// empty but not null.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 0)]
        public virtual string ErpNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 1)]
        public virtual string ErpSequence { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Fax { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string FirstName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string FreightTerms { get; set; } = string.Empty;

        /// <summary>
        /// New customers start active. IsActive is the only state that Archive, Restore and
        /// Archived read or write.
        /// </summary>
        public virtual bool IsActive { get; set; } = true;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string LastName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string LogoImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string MiddleName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Phone { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string PostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string PriceCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShipCode { get; set; } = string.Empty;

        /// <summary>
        /// ShipEarly and ShipPartial default to true, as does CarryOverUnusedMonthlyBalances
        /// further down.
        /// </summary>
        public virtual bool ShipEarly { get; set; } = true;

        public virtual bool ShipPartial { get; set; } = true;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShipSite { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TaxCode1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TaxCode2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TermsCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Territory { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string VatNumber { get; set; } = string.Empty;

        public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

        public virtual bool CarryOverUnusedMonthlyBalances { get; set; } = true;

        /// <summary>
        /// WishLists and GlobalWishLists hold the same element type in two separate sets.
        /// </summary>
        public virtual ICollection<WishList> WishLists { get; set; } = new HashSet<WishList>();

        public virtual ICollection<WishList> GlobalWishLists { get; set; } = new HashSet<WishList>();

        /// <summary>
        /// Archives by clearing IsActive only. No related collections are touched, and a second
        /// call has the same effect as the first.
        /// </summary>
        public void Archive()
        {
            this.IsActive = false;
        }

        /// <summary>
        /// Returns an expression tree rather than a compiled delegate, so a LINQ provider can
        /// translate it. It ignores this instance and tests only its argument: a customer with
        /// IsActive false yields true.
        /// </summary>
        public Expression<Func<Customer, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        /// <summary>
        /// Reverses Archive by setting IsActive back to true; repeated calls change nothing
        /// further.
        /// </summary>
        public void Restore()
        {
            this.IsActive = true;
        }

        /// <summary>
        /// Filters an untyped query with the Customer-typed predicate through the
        /// System.Linq.Dynamic.Core Where overload, so the query's element type must be Customer.
        /// With isArchived true, only rows whose IsActive is false remain; with false, the Not()
        /// form of the same predicate is applied instead.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            return isArchived ? query.Where(this.Archived()) : query.Where(this.Archived().Not());
        }
    }
}
