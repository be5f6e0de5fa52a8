/*
 * Carries data only: settable properties with no logic. Most money amounts have a decimal value
 * paired with a string Display twin. Nothing here computes, rounds or checks any value, so
 * whatever fills the model must keep each pair in agreement.
 */
namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Order.Services.Dtos;

    /// <summary>
    /// One order line: the history line's values over its product's, with the money formatted in
    /// the order's currency.
    /// </summary>
    public class OrderLineModel : BaseModel
    {
        /// <summary>
        /// The line's Id is a string here, while ProductId is a nullable Guid; a line can exist
        /// without a product.
        /// </summary>
        public string Id { get; set; }

        public Guid? ProductId { get; set; }

        public string ProductName { get; set; }

        public string ProductErpNumber { get; set; }

        public string CustomerProductNumber { get; set; }

        public string ProductUri { get; set; }

        public string MediumImagePath { get; set; }

        public string Description { get; set; }

        public bool IsActiveProduct { get; set; }

        /// <summary>
        /// LineNumber is decimal, not int, so fractional line numbers fit.
        /// </summary>
        public decimal LineNumber { get; set; }

        public string LineType { get; set; }

        public string Status { get; set; }

        public string Notes { get; set; }

        public string Warehouse { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public string UnitOfMeasureDescription { get; set; }

        /// <summary>
        /// Quantities are decimal, so fractional amounts such as 2.5 units fit without rounding.
        /// </summary>
        public decimal QtyOrdered { get; set; }

        public decimal QtyShipped { get; set; }

        public decimal RmaQtyRequested { get; set; }

        public decimal RmaQtyReceived { get; set; }

        public decimal UnitListPrice { get; set; }

        public string UnitListPriceDisplay { get; set; }

        public decimal UnitRegularPrice { get; set; }

        public string UnitRegularPriceDisplay { get; set; }

        public decimal UnitNetPrice { get; set; }

        public string UnitNetPriceDisplay { get; set; }

        public decimal UnitCost { get; set; }

        public string UnitCostDisplay { get; set; }

        public decimal UnitDiscountAmount { get; set; }

        public string UnitDiscountAmountDisplay { get; set; }

        public decimal TotalDiscountAmount { get; set; }

        public string TotalDiscountAmountDisplay { get; set; }

        public decimal TotalRegularPrice { get; set; }

        public string TotalRegularPriceDisplay { get; set; }

        /// <summary>
        /// TotalNetPrice and TaxAmount have no Display twins here; only the other prices carry
        /// formatted text.
        /// </summary>
        public decimal TotalNetPrice { get; set; }

        public decimal ExtendedUnitNetPrice { get; set; }

        public string ExtendedUnitNetPriceDisplay { get; set; }

        public decimal OrderLineOtherCharges { get; set; }

        public string OrderLineOtherChargesDisplay { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal NetPriceWithVat { get; set; }

        public string NetPriceWithVatDisplay { get; set; }

        public decimal UnitPriceWithVat { get; set; }

        public string UnitPriceWithVatDisplay { get; set; }

        public string VmiBinId { get; set; }

        public string VmiBinNumber { get; set; }

        public bool IsActiveVmiBin { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, so callers can add section options right after
        /// construction.
        /// </summary>
        public ICollection<SectionOptionDto> SectionOptions { get; set; } = new List<SectionOptionDto>();
    }
}
