/*
 * Maps one order header row: customer and website links, status, charges, taxes and totals, two
 * parallel groups of contact and address fields, user and approval links, and collections for
 * lines, taxes, promotions, gift cards, card transactions and subscriptions. New instances start
 * with type "Order", an empty status, OrderDate at construction time, and both recalculation flags
 * on. Nested classes hold string constants for Type, Status, OrderSource and OrderDeviceType. The
 * properties are plain storage: no member of the class computes a total, moves a status or checks
 * that a value matches a constant.
 */
namespace Jalnotec.Data.Entities
{
    using Common.Extensions;
    using Core.Interfaces.Data;
    using Data.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;
    using Jalnotec.Common.Providers;

    /// <summary>
    /// The Table attribute maps the class to the CustomerOrder table. Every member is virtual, so a
    /// derived type can override it.
    /// </summary>
    [Table("CustomerOrder")]
    public class CustomerOrder : EntityBase
    {
        /// <summary>
        /// CustomerId, ShipToId and WebsiteId are non-nullable Guids, so they always hold a value
        /// and read as Guid.Empty when never set. The nullable ids further down can be absent.
        /// </summary>
        public virtual Guid CustomerId { get; set; }

        public virtual Guid ShipToId { get; set; }

        public virtual Guid WebsiteId { get; set; }

        /// <summary>
        /// The default "Order" equals OrderType.Order, so a new instance is an order until it is
        /// set to Quote or Job. The property takes any string of up to 50 characters.
        /// </summary>
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string Type { get; set; } = "Order";
        
        /// <summary>
        /// Status starts empty rather than as a StatusType value, so a caller must assign one, for
        /// example StatusType.Cart. Any StatusType constant fits the 50-character cap.
        /// </summary>
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string Status { get; set; } = string.Empty;

        /// <summary>
        /// OrderNumber is the only NaturalKeyField here and has no Order argument. It starts empty
        /// until a number is assigned.
        /// </summary>
        [StringLength(50)]
        [NaturalKeyField]
        [Required(AllowEmptyStrings = true)]
        public virtual string OrderNumber { get; set; } = string.Empty;

        /// <summary>
        /// The initializer runs when the object is constructed, so OrderDate takes
        /// DateTimeProvider.Current.Now at creation and not when the row is saved.
        /// </summary>
        public virtual DateTimeOffset OrderDate { get; set; } = DateTimeProvider.Current.Now;

        /// <summary>
        /// Each string marked Required(AllowEmptyStrings = true) fails validation on null but
        /// accepts an empty string, so the string.Empty defaults let a new instance pass.
        /// StringLength caps the length, here at 50 characters.
        /// </summary>
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string CustomerPO { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string TermsCode { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string ShipCode { get; set; } = string.Empty;
        
        /// <summary>
        /// TaxCode1 and TaxCode2 are two independent 50-character codes. The per-code breakdown
        /// lives in CustomerOrderTaxes.
        /// </summary>
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string TaxCode1 { get; set; } = string.Empty;
        
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string TaxCode2 { get; set; } = string.Empty;

        /// <summary>
        /// The charge and tax amounts are decimals that default to 0. Nothing in this class sums
        /// them.
        /// </summary>
        public virtual decimal ShippingCharges { get; set; }

        public virtual decimal HandlingCharges { get; set; }

        public virtual decimal StateTax { get; set; }

        public virtual decimal LocalTax { get; set; }

        /// <summary>
        /// ShipEarly and ShipPartial default to true, so a new order has both switched on unless a
        /// caller clears them.
        /// </summary>
        public virtual bool ShipEarly { get; set; } = true;

        public virtual bool ShipPartial { get; set; } = true;

        /// <summary>
        /// Notes has no StringLength, so validation sets no length cap on it, only the rule against
        /// null.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Notes { get; set; } = string.Empty;

        /// <summary>
        /// AffiliateId is optional and sits alongside the Affiliate navigation property declared
        /// further down.
        /// </summary>
        public virtual Guid? AffiliateId { get; set; }

        public virtual bool Residential { get; set; }

        public virtual bool InsideDelivery { get; set; }

        /// <summary>
        /// ShipViaId is optional and sits alongside the ShipVia navigation property.
        /// </summary>
        public virtual Guid? ShipViaId { get; set; }

        /// <summary>
        /// DropShipCustomerId is a third link to a Customer, alongside CustomerId and ShipToId. Its
        /// navigation property is DropShipCustomer.
        /// </summary>
        public virtual Guid? DropShipCustomerId { get; set; }

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string CustomerNumber { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string CustomerSequence { get; set; } = string.Empty;

        /// <summary>
        /// A null requested date means no date was given. RequestedPickupDate further down follows
        /// the same pattern.
        /// </summary>
        public virtual DateTimeOffset? RequestedShipDate { get; set; }

        public virtual DateTimeOffset? RequestedDeliveryDate { get; set; }

        /// <summary>
        /// The BT-prefixed group holds a company name, three name parts, a phone, four address
        /// lines, a city, a state, a postal code, a country and an email. Most are capped at 100
        /// characters; phone, state and postal code are capped at 50.
        /// </summary>
        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTCompanyName { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTFirstName { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTMiddleName { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTLastName { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTPhone { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTAddress1 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTAddress2 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTAddress3 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTAddress4 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTCity { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTState { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTPostalCode { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTCountry { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BTEmail { get; set; } = string.Empty;

        /// <summary>
        /// The ST-prefixed group mirrors the BT group field for field with the same length caps.
        /// Changing a cap in one group leaves the other as it is.
        /// </summary>
        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STCompanyName { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STFirstName { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STMiddleName { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STLastName { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STPhone { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STAddress1 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STAddress2 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STAddress3 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STAddress4 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STCity { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STState { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STPostalCode { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STCountry { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string STEmail { get; set; } = string.Empty;

        /// <summary>
        /// The Initiated, Approver, PlacedBy and QuotedBy ids are optional and each sits next to a
        /// UserProfile navigation property. ImpersonatedByAdminUserProfileId points at an
        /// AdminUserProfile instead.
        /// </summary>
        public virtual Guid? InitiatedByUserProfileId { get; set; }

        public virtual Guid? ApproverUserProfileId { get; set; }

        public virtual UserProfile ApproverUserProfile { get; set; }

        public virtual Guid? PlacedByUserProfileId { get; set; }

        public virtual UserProfile PlacedByUserProfile { get; set; }

        /// <summary>
        /// PlacedByUserName is a separate 256-character string. It is not derived from
        /// PlacedByUserProfileId within this class.
        /// </summary>
        [StringLength(256)]
        [Required(AllowEmptyStrings = true)]
        public virtual string PlacedByUserName { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string CollectAccountNumber { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string ShipmentQuoteNumber { get; set; } = string.Empty;

        /// <summary>
        /// CurrencyId is optional. ConversionRate defaults to 0 and is not filled from the currency
        /// here.
        /// </summary>
        public virtual Guid? CurrencyId { get; set; }

        public virtual decimal ConversionRate { get; set; }

        /// <summary>
        /// SubscriptionId is a single optional link. The Subscriptions collection further down is a
        /// separate set.
        /// </summary>
        public virtual Guid? SubscriptionId { get; set; }

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string CustomerReference1 { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string CustomerReference2 { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string Buyer { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string ErpOrderNumber { get; set; } = string.Empty;

        public virtual DateTimeOffset? QuoteExpirationDate { get; set; }

        public virtual Guid? QuotedByUserProfileId { get; set; }

        public virtual DateTimeOffset? VerificationSentOn { get; set; }
        
	    public virtual Guid? SalespersonId { get; set; }

        /// <summary>
        /// ApproverMessage allows 255 characters, more than the other short codes in this class.
        /// </summary>
        [StringLength(255)]
        [Required(AllowEmptyStrings = true)]
        public virtual string ApproverMessage { get; set; } = string.Empty;

        public virtual Guid? DefaultWarehouseId { get; set; }

        /// <summary>
        /// BatchNumber defaults to 0 when never set.
        /// </summary>
        public virtual int BatchNumber { get; set; }

        public virtual Guid? LanguageId { get; set; }

        /// <summary>
        /// ShippingCalculationNeededAsOf is non-nullable but has no initializer. It holds
        /// default(DateTimeOffset) until set, unlike OrderDate, which starts at the current time.
        /// </summary>
        public virtual DateTimeOffset ShippingCalculationNeededAsOf { get; set; }

        /// <summary>
        /// RecalculatePromotions and RecalculateTax both start true, so a new instance begins
        /// flagged for both. Nothing in this class clears either flag.
        /// </summary>
        public virtual bool RecalculatePromotions { get; set; } = true;

        public virtual bool RecalculateTax { get; set; } = true;

        /// <summary>
        /// The navigation properties have no initializer and are null until assigned or loaded.
        /// </summary>
        public virtual Affiliate Affiliate { get; set; }

        public virtual Currency Currency { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual Warehouse DefaultWarehouse { get; set; }

        public virtual Customer DropShipCustomer { get; set; }

        public virtual Customer ShipTo { get; set; }

        public virtual UserProfile InitiatedByUserProfile { get; set; }

        public virtual Language Language { get; set; }

        public virtual UserProfile QuotedByUserProfile { get; set; }

        public virtual Salesperson Salesperson { get; set; }

        public virtual ShipVia ShipVia { get; set; }

        public virtual Subscription Subscription { get; set; }

        public virtual Website Website { get; set; }

        /// <summary>
        /// The collections start as empty HashSets, so items can be added to a new instance without
        /// a null check. Their public setters also allow replacing them, null included.
        /// </summary>
        public virtual ICollection<CreditCardTransaction> CreditCardTransactions { get; set; } = new HashSet<CreditCardTransaction>();

        public virtual ICollection<OrderLine> OrderLines { get; set; } = new HashSet<OrderLine>();

        public virtual ICollection<OrderPromotionCode> OrderPromotionCodes { get; set; } = new HashSet<OrderPromotionCode>();

        public virtual ICollection<Subscription> Subscriptions { get; set; } = new HashSet<Subscription>();

        /// <summary>
        /// OtherCharges, TaxAmount and OrderTotal are stored values that default to 0. OrderTotal
        /// is not computed from the charge and tax properties here.
        /// </summary>
        public virtual decimal OtherCharges { get; set; }

        public virtual decimal TaxAmount { get; set; }

        public virtual decimal OrderTotal { get; set; }

        public virtual Guid? ImpersonatedByAdminUserProfileId { get; set; }

        public virtual ICollection<GiftCard> GiftCards { get; set; } = new HashSet<GiftCard>();

        /// <summary>
        /// FulfillmentMethod is free text of up to 50 characters with no constant set in this
        /// class.
        /// </summary>
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string FulfillmentMethod { get; set; } = string.Empty;

        public virtual Guid? VmiLocationId { get; set; }
        
        public virtual AdminUserProfile ImpersonatedByAdminUserProfile { get; set; }

        /// <summary>
        /// LastPricingOn stays null until a time is stored.
        /// </summary>
        public virtual DateTimeOffset? LastPricingOn { get; set; }

        /// <summary>
        /// IsGuestOrder, TaxCalculated, ReminderSent and the other bools without an initializer
        /// default to false.
        /// </summary>
        public virtual bool IsGuestOrder { get; set; }

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string CustomerVatNumber { get; set; } = string.Empty;

        public virtual DateTimeOffset? RequestedPickupDate { get; set; }

        public virtual bool TaxCalculated { get; set; }

        public virtual bool ReminderSent { get; set; }

        public virtual decimal ShippingVatAmount { get; set; }

        /// <summary>
        /// OrderSource and OrderDeviceType hold up to 50 characters each. The OrderSourceType and
        /// OrderDevice constants have matching names, but no code ties the properties to them.
        /// </summary>
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string OrderSource { get; set; } = string.Empty;
        
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string OrderDeviceType { get; set; } = string.Empty;

        /// <summary>
        /// AdditionalEmails has no length cap from annotations and rejects only null.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string AdditionalEmails { get; set; } = string.Empty;
        
        public virtual VmiLocation VmiLocation { get; set; }

        public virtual bool IsCommerceOrder { get; set; }
        
        /// <summary>
        /// CustomerOrderPromotions and CustomerOrderTaxes start empty like the other collections.
        /// </summary>
        public virtual ICollection<CustomerOrderPromotion> CustomerOrderPromotions { get; set; } = new HashSet<CustomerOrderPromotion>();

        public virtual ICollection<CustomerOrderTax> CustomerOrderTaxes { get; set; } = new HashSet<CustomerOrderTax>();

        /// <summary>
        /// OrderApprovalEmailSent defaults to false.
        /// </summary>
        public virtual bool OrderApprovalEmailSent { get; set; }

        /// <summary>
        /// Callers reach the nested constant classes as, for example,
        /// CustomerOrder.OrderType.Quote. C# const values are compiled into the code that uses
        /// them, so callers must be rebuilt after a value changes.
        /// </summary>
        public class OrderType
        {
            /// <summary>
            /// Order matches the default value of the Type property.
            /// </summary>
            public const string Order = "Order";

            public const string Quote = "Quote";

            public const string Job = "Job";
        }

        public class OrderSourceType
        {
            /// <summary>
            /// Punchout is spelled differently from StatusType.PunchOut. Ordinal string comparison
            /// treats them as distinct values.
            /// </summary>
            public const string Punchout = "Punchout";

            public const string Web = "Web";

            public const string MobileApp = "MobileApp";

            public const string Other = "Other";

            public const string Vmi = "Vmi";
        }

        public class OrderDevice
        {
            public const string Browser = "Browser";

            public const string Tablet = "Tablet";

            public const string Mobile = "Mobile";

            public const string API = "API";

            public const string Other = "Other";
        }

        /// <summary>
        /// Every StatusType value is at most 24 characters, for example PendingPaymentValidation,
        /// so each fits the 50-character Status column.
        /// </summary>
        public class StatusType
        {
            /// <summary>
            /// Status for Cart that is currently being worked on. User can edit it.
            /// </summary>
            public const string Cart = "Cart";

            /// <summary>
            /// Status for the system generated Cart that marks it as abandoned.
            /// </summary>
            public const string AbandonedCart = "AbandonedCart";

            /// <summary>
            /// Status for after new Cart is submitted.
            /// </summary>
            public const string Submitted = "Submitted";

            /// <summary>
            /// Status for after new Cart is submitted and it is not fully fulfilled yet, and a customer is requesting a cancellation.
            /// </summary>
            public const string CancellationRequested = "CancellationRequested";

            /// <summary>
            /// Status for after a quote is requested by customer on a cart.
            /// </summary>
            public const string QuoteRequested = "QuoteRequested";

            public const string QuoteProposed = "QuoteProposed";

            /// <summary>
            /// Status for after a quote is rejected by customer.
            /// </summary>
            public const string QuoteRejected = "QuoteRejected";

            /// <summary>
            /// Status for when order is saved by sales rep.
            /// </summary>
            public const string QuoteCreated = "QuoteCreated";

            /// <summary>
            /// Status for after a quote is created and agreed upon job
            /// </summary>
            public const string JobAccepted = "JobAccepted";

            /// <summary>
            /// Status for when an agent needs approval from an admin.
            /// </summary>
            public const string Review = "Review";

            /// <summary>
            /// Status for when order is being processed.
            /// </summary>
            public const string Processing = "Processing";

            /// <summary>
            /// Status for when custom Cart is saved but not submitted.
            /// </summary>
            public const string Saved = "Saved";

            /// <summary>
            /// Status for submitted customer order in an ERP that has a non-terminal pipeline status.
            /// </summary>
            public const string Complete = "Complete";

            /// <summary>
            /// Status for submitted customer order in an ERP that has a terminal pipeline status.
            /// </summary>
            public const string Void = "Void";

            /// <summary>
            /// Status for customer order ready to be picked up.
            /// </summary>
            public const string ReadyForPickup = "ReadyForPickup";

            /// <summary>
            /// Status for composite cart still being configured.
            /// </summary>
            public const string ConfigurationInProgress = "ConfigurationInProgress";

            /// <summary>
            /// Status for a cart that was created from a punch out request.
            /// </summary>
            public const string PunchOut = "PunchOut";

            /// <summary>
            /// Status for a cart that was created from a punch out request and is in a pending status of returning the order request.
            /// </summary>
            public const string PunchOutOrderRequest = "PunchOutOrderRequest";

            /// <summary>
            /// Status for a cart that is waiting on an approver to approve it.
            /// </summary>
            public const string AwaitingApproval = "AwaitingApproval";

            /// <summary>
            /// Status for a requisition that requires approval.
            /// </summary>
            public const string RequisitionSubmitted = "RequisitionSubmitted";

            /// <summary>
            /// Status for a requisition. Requisition is part of the approver flow.
            /// </summary>
            public const string Requisition = "Requisition";

            public const string PaypalSetup = "PaypalSetup";

            public const string AlternateCart = "AlternateCart";

            /// <summary>
            /// Status for a cart that is waiting for the shopper to perform payment.
            /// </summary>
            public const string PendingPaymentValidation = "PendingPaymentValidation";
        }
    }
}
