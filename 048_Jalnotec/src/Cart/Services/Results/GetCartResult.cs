/*
 * Gathers the cart entity with everything computed about it for display and checkout: permission
 * and visibility flags, validation flags, counts, money totals and option lists. It holds no
 * logic, and each value stays false, zero or null until a handler sets it. Each line result in
 * CartLineResults refers back to this object through its own GetCartResult.
 */
namespace Jalnotec.Cart.Services.Results
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// The cart with the totals, flags, options and line results that the cart handlers fill in
    /// turn.
    /// </summary>
    public class GetCartResult : ResultBase
    {
        public CustomerOrder Cart { get; set; }

        /// <summary>
        /// CartLineResults, CostCodes and Carriers start empty, so code can add to them at once,
        /// while Warehouses and AlsoPurchasedProducts start null.
        /// </summary>
        public ICollection<GetCartLineResult> CartLineResults { get; set; } = new List<GetCartLineResult>();

        public GetBillToResult GetBillToResult { get; set; }

        public GetShipToResult GetShipToResult { get; set; }

        public string MicroSite { get; set; }

        public bool IsAuthenticated { get; set; }

        public bool IsSubscribed { get; set; }

        public bool IsSalesperson { get; set; }

        public string UserLabel { get; set; }

        public string UserRoles { get; set; }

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

        public string ApproverReason { get; set; }

        public bool CartNotPriced { get; set; }

        public TaxFailureReason TaxFailureReason { get; set; }

        public bool HasRestrictedProducts { get; set; }

        public bool HasViewOnlyProducts { get; set; }

        public bool HasInsufficientInventory { get; set; }

        public bool FailedToGetRealTimeInventory { get; set; }

        /// <summary>
        /// LineCount, TotalQtyOrdered, TotalCountDisplay and QuoteRequiredCount are separate ints,
        /// and this class applies no rule linking them.
        /// </summary>
        public int LineCount { get; set; }

        public int TotalQtyOrdered { get; set; }

        public int TotalCountDisplay { get; set; }

        public int QuoteRequiredCount { get; set; }

        public decimal OrderSubTotal { get; set; }

        public decimal OrderSubTotalWithOutProductDiscounts { get; set; }

        /// <summary>
        /// OrderGrandTotal is a stored value, not computed from the subtotal, shipping and tax
        /// beside it, so each one must be set on its own.
        /// </summary>
        public decimal OrderGrandTotal { get; set; }

        public decimal ShippingAndHandling { get; set; }

        public decimal TotalTax { get; set; }

        public string CurrencySymbol { get; set; }

        /// <summary>
        /// A null requested date means none has been set; DateTimeOffset keeps the offset each date
        /// was given with.
        /// </summary>
        public DateTimeOffset? RequestedDeliveryDate { get; set; }

        public DateTimeOffset? RequestedPickupDate { get; set; }

        public string CostCodeLabel { get; set; }

        public ICollection<CostCodeDto> CostCodes { get; set; } = new Collection<CostCodeDto>();

        public ICollection<CarrierDto> Carriers { get; set; } = new Collection<CarrierDto>();

        public PaymentOptionsDto PaymentOptions { get; set; }

        public PaymentMethodDto PaymentMethod { get; set; }

        /// <summary>
        /// The Dtos. prefix pins which WarehouseDto is meant among the several imported Dtos
        /// namespaces.
        /// </summary>
        public ICollection<Dtos.WarehouseDto> Warehouses { get; set; }

        public List<ProductDto> AlsoPurchasedProducts { get; set; }

        public CreditCardBillingAddressDto CreditCardBillingAddress { get; set; }
    }
}
