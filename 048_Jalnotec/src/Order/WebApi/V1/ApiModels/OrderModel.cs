/*
 * Carries data only: one order's header values, addresses, totals and flags, along with its child
 * collections, and no logic. Money totals mostly come as a decimal and a Display string pair. Some
 * pair names differ, as TaxAmount does with TotalTaxDisplay and OrderTotal with
 * OrderGrandTotalDisplay. Whatever fills the model must keep each pair in agreement, because
 * nothing here derives one from the other.
 */
namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Order.Services.Dtos;

    /// <summary>
    /// One order from the order history as the API shows it, with its lines, promotions, taxes
    /// and shipment packages, and the money formatted in the order's currency.
    /// </summary>
    public class OrderModel : BaseModel
    {
        public string Id { get; set; }

        public string ErpOrderNumber { get; set; }

        public string WebOrderNumber { get; set; }

        /// <summary>
        /// OrderDate is a plain DateTime, while RequestedDeliveryDate below keeps an offset and its
        /// Display twin is a nullable DateTime.
        /// </summary>
        public DateTime OrderDate { get; set; }

        public string Status { get; set; }

        public string StatusDisplay { get; set; }

        public string CustomerNumber { get; set; }

        public string CustomerSequence { get; set; }

        public string CustomerPO { get; set; }

        public string CurrencyCode { get; set; }

        public string CurrencySymbol { get; set; }

        public string Terms { get; set; }

        public string ShipCode { get; set; }

        public string ShipViaDescription { get; set; }

        public string Salesperson { get; set; }

        /// <summary>
        /// The bill-to and ship-to fields mix BT/ST prefixes with BillTo/ShipTo names; they are
        /// kept as they stand because callers bind to these exact names.
        /// </summary>
        public string BTCompanyName { get; set; }

        public string BTAddress1 { get; set; }

        public string BTAddress2 { get; set; }

        public string BillToCity { get; set; }

        public string BillToState { get; set; }

        public string BillToPostalCode { get; set; }

        public string BTCountry { get; set; }

        public string STCompanyName { get; set; }

        public string STAddress1 { get; set; }

        public string STAddress2 { get; set; }

        public string ShipToCity { get; set; }

        public string ShipToState { get; set; }

        public string ShipToPostalCode { get; set; }

        public string STCountry { get; set; }

        public string Notes { get; set; }

        public string FulfillmentMethod { get; set; }

        public string CustomerVatNumber { get; set; }

        public string VmiLocationName { get; set; }

        /// <summary>
        /// Null when no delivery date was requested; its Display twin is null in the same case.
        /// </summary>
        public DateTimeOffset? RequestedDeliveryDate { get; set; }

        public DateTime? RequestedDeliveryDateDisplay { get; set; }

        public decimal ProductTotal { get; set; }

        public string ProductTotalDisplay { get; set; }

        public decimal ProductDiscountAmount { get; set; }

        public string ProductDiscountAmountDisplay { get; set; }

        public decimal OrderDiscountAmount { get; set; }

        public string OrderDiscountAmountDisplay { get; set; }

        public decimal OrderSubTotal { get; set; }

        public string OrderSubTotalDisplay { get; set; }

        public decimal ShippingCharges { get; set; }

        public string ShippingChargesDisplay { get; set; }

        public decimal HandlingCharges { get; set; }

        public string HandlingChargesDisplay { get; set; }

        /// <summary>
        /// This combined display string has no decimal of its own; it stands beside the separate
        /// shipping and handling amounts.
        /// </summary>
        public string ShippingAndHandlingDisplay { get; set; }

        public decimal OtherCharges { get; set; }

        public string OtherChargesDisplay { get; set; }

        /// <summary>
        /// The tax total is paired with TotalTaxDisplay, not a TaxAmountDisplay.
        /// </summary>
        public decimal TaxAmount { get; set; }

        public string TotalTaxDisplay { get; set; }

        /// <summary>
        /// The order total is paired with OrderGrandTotalDisplay, not an OrderTotalDisplay.
        /// </summary>
        public decimal OrderTotal { get; set; }

        public string OrderGrandTotalDisplay { get; set; }

        /// <summary>
        /// These flags are set by whatever fills the model; nothing here works them out from the
        /// order's status or lines.
        /// </summary>
        public bool ShowTaxAndShipping { get; set; }

        public bool CanAddToCart { get; set; }

        public bool CanAddAllToCart { get; set; }

        /// <summary>
        /// Each collection starts empty rather than null, so an order with no lines, promotions,
        /// taxes, packages or return reasons still holds empty lists.
        /// </summary>
        public ICollection<OrderLineModel> OrderLines { get; set; } = new List<OrderLineModel>();

        public ICollection<OrderPromotionModel> OrderPromotions { get; set; } = new List<OrderPromotionModel>();

        public ICollection<OrderHistoryTaxDto> OrderHistoryTaxes { get; set; } = new List<OrderHistoryTaxDto>();

        public ICollection<ShipmentPackageDto> ShipmentPackages { get; set; } = new List<ShipmentPackageDto>();

        public ICollection<string> ReturnReasons { get; set; } = new List<string>();
    }
}
