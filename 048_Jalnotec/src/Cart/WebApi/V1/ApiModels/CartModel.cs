/*
 * Carries a cart to and from the API as a flat set of settable properties with no logic of its
 * own. It holds scalar order values, money amounts each paired with a display string, permission
 * and visibility flags, and collections of lines, taxes, cost codes, carriers, warehouses and
 * messages. Every property is set on its own, so no member here derives or checks another.
 */
namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Customers.WebApi.V1.ApiModels;

    /// <summary>
    /// The cart as the API shows it: the cart's own values, the flags and totals of the cart
    /// result, and the addresses, lines and payment choices. PATCH reads the same model back.
    /// </summary>
    public class CartModel : BaseModel
    {
        public string Id { get; set; }

        /// <summary>
        /// The stored id, where Id echoes the route value (e.g. "current").
        /// </summary>
        public string TrackId { get; set; }

        public string OrderNumber { get; set; }

        public string ErpOrderNumber { get; set; }

        public DateTime? OrderDate { get; set; }

        public string Status { get; set; }

        public string StatusDisplay { get; set; }

        public string Type { get; set; }

        public string TypeDisplay { get; set; }

        public string PoNumber { get; set; }

        public string Notes { get; set; }

        public string AdditionalEmails { get; set; }

        public string CustomerVatNumber { get; set; }

        public string FulfillmentMethod { get; set; }

        /// <summary>
        /// Nullable, so it stays null when no VMI location is set, which is distinct from an empty
        /// Guid.
        /// </summary>
        public Guid? VmiLocationId { get; set; }

        public bool UnassignCart { get; set; }

        /// <summary>
        /// The id and the BillTo object below are set separately, and nothing here ties them
        /// together, so they can disagree if only one is updated.
        /// </summary>
        public string BillToId { get; set; }

        public BillToModel BillTo { get; set; }

        /// <summary>
        /// As with BillToId, this id and the ShipTo object are set independently of each other.
        /// </summary>
        public string ShipToId { get; set; }

        public ShipToModel ShipTo { get; set; }

        public string ShipToLabel { get; set; }

        public CarrierDto Carrier { get; set; }

        public ShipViaDto ShipVia { get; set; }

        public WarehouseModel DefaultWarehouse { get; set; }

        public string SalespersonName { get; set; }

        public string InitiatedByUserName { get; set; }

        public string ApproverReason { get; set; }

        public PaymentMethodDto PaymentMethod { get; set; }

        public PaymentOptionsDto PaymentOptions { get; set; }

        public CreditCardBillingAddressDto CreditCardBillingAddress { get; set; }

        /// <summary>
        /// The types run the other way from the totals: the plain member is the string and the
        /// Display member is the DateTime?, and the same holds for the pickup date pair.
        /// </summary>
        public string RequestedDeliveryDate { get; set; }

        public DateTime? RequestedDeliveryDateDisplay { get; set; }

        public string RequestedPickupDate { get; set; }

        public DateTime? RequestedPickupDateDisplay { get; set; }

        public string CurrencySymbol { get; set; }

        /// <summary>
        /// Each decimal total and its Display string are assigned separately. An unset total reads
        /// 0, which the model can't tell apart from a real zero, and CartNotPriced is carried as a
        /// separate flag.
        /// </summary>
        public decimal OrderSubTotal { get; set; }

        public string OrderSubTotalDisplay { get; set; }

        public decimal OrderSubTotalWithOutProductDiscounts { get; set; }

        public string OrderSubTotalWithOutProductDiscountsDisplay { get; set; }

        public decimal OrderGrandTotal { get; set; }

        public string OrderGrandTotalDisplay { get; set; }

        public decimal ShippingAndHandling { get; set; }

        public string ShippingAndHandlingDisplay { get; set; }

        public decimal TotalTax { get; set; }

        public string TotalTaxDisplay { get; set; }

        /// <summary>
        /// Starts as an empty collection, so a serializer writes an empty list rather than null
        /// unless something assigns null.
        /// </summary>
        public ICollection<CustomerOrderTaxDto> CustomerOrderTaxes { get; set; } = new Collection<CustomerOrderTaxDto>();

        public string TaxFailureReason { get; set; }

        public int LineCount { get; set; }

        public int TotalQtyOrdered { get; set; }

        /// <summary>
        /// An int despite the Display suffix, unlike the string Display members beside the decimal
        /// totals.
        /// </summary>
        public int TotalCountDisplay { get; set; }

        public int QuoteRequiredCount { get; set; }

        public bool IsAuthenticated { get; set; }

        public bool IsSubscribed { get; set; }

        public bool IsSalesperson { get; set; }

        public string UserLabel { get; set; }

        public string UserRoles { get; set; }

        /// <summary>
        /// All the Can, Show and Requires flags default to false, so a flag left unset reads as
        /// denied or hidden.
        /// </summary>
        public bool CanCheckOut { get; set; }

        public bool CanModifyOrder { get; set; }

        public bool CanSaveOrder { get; set; }

        public bool CanEditCostCode { get; set; }

        public bool CanRequestQuote { get; set; }

        public bool CanRequisition { get; set; }

        public bool DisplayContinueShoppingLink { get; set; }

        public bool ShowCostCode { get; set; }

        public bool ShowPoNumber { get; set; }

        public bool ShowPayPal { get; set; }

        public bool ShowCreditCard { get; set; }

        public bool ShowECheck { get; set; }

        public bool ShowTaxAndShipping { get; set; }

        public bool ShowLineNotes { get; set; }

        public bool ShowNewsletterSignup { get; set; }

        public bool RequiresPoNumber { get; set; }

        public bool RequiresApproval { get; set; }

        public bool IsAwaitingApproval { get; set; }

        public bool HasApprover { get; set; }

        public bool CartNotPriced { get; set; }

        public bool HasRestrictedProducts { get; set; }

        public bool HasInsufficientInventory { get; set; }

        public bool FailedToGetRealTimeInventory { get; set; }

        public string CostCodeLabel { get; set; }

        public ICollection<CostCodeDto> CostCodes { get; set; } = new Collection<CostCodeDto>();

        public ICollection<CarrierDto> Carriers { get; set; } = new Collection<CarrierDto>();

        public ICollection<WarehouseDto> Warehouses { get; set; } = new Collection<WarehouseDto>();

        /// <summary>
        /// Carried alongside CartLines, and the model requires neither to be filled.
        /// </summary>
        public string CartLinesUri { get; set; }

        public ICollection<CartLineModel> CartLines { get; set; } = new Collection<CartLineModel>();

        /// <summary>
        /// Plain strings that start empty, kept apart from any result messages.
        /// </summary>
        public ICollection<string> Messages { get; set; } = new Collection<string>();
    }
}
