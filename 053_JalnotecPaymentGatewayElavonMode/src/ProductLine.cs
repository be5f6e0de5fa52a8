/*
 * Describes one product line of an order for XmlSerializer: text fields with Truncate limits, and
 * decimals plus an int for quantities and amounts. The XmlType name product sets each item's
 * element name when a list of these is serialized, as InitialTransaction.LineItemProducts does.
 * [Serializable] is for runtime serializers and has no effect on XmlSerializer output.
 */
using System;
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    [XmlType(TypeName = "product")]
    [Serializable]
    public class ProductLine
    {
        private string lineItemDescription;
        [XmlElement(ElementName = "ssl_line_item_description")]
        public string LineItemDescription
        {
            get => lineItemDescription;
            // Text setters run through Truncate: 25 here, 12 for the two codes, 3 for unit of
            // measure, 1 for the indicators and 4 for tax type.
            set => lineItemDescription = value.Truncate(25);
        }

        private string lineItemProductCode;
        /// <summary>
        /// XML names are case-sensitive. Most elements here use ssl_line_Item_ with a capital I,
        /// while the description and discount amount use ssl_line_item_, and XmlSerializer reads
        /// back only the exact casing declared.
        /// </summary>
        [XmlElement(ElementName = "ssl_line_Item_product_code")]
        public string LineItemProductCode
        {
            get => lineItemProductCode;
            set => lineItemProductCode = value.Truncate(12);
        }

        private string lineItemCommodityCode;
        [XmlElement(ElementName = "ssl_line_Item_commodity_code")]
        public string LineItemCommodityCode
        {
            get => lineItemCommodityCode;
            set => lineItemCommodityCode = value.Truncate(12);
        }

        private int lineItemQuantity;

        /// <summary>
        /// The quantity, unit cost, discount, tax and total setters store the value unchanged, with
        /// no limit or rounding.
        /// </summary>
        [XmlElement(ElementName = "ssl_line_Item_quantity")]
        public int LineItemQuantity
        {
            get => lineItemQuantity;
            set => lineItemQuantity = value;
        }

        private string lineItemUnitOfMeasure;
        [XmlElement(ElementName = "ssl_line_Item_unit_of_measure")]
        public string LineItemUnitOfMeasure
        {
            get => lineItemUnitOfMeasure;
            set => lineItemUnitOfMeasure = value.Truncate(3);
        }

        private decimal lineItemUnitCost;

        [XmlElement(ElementName = "ssl_line_Item_unit_cost")]
        public decimal LineItemUnitCost
        {
            get => lineItemUnitCost;
            set => lineItemUnitCost = value;
        }

        private decimal lineItemDiscountAmount;
        [XmlElement(ElementName = "ssl_line_item_discount_amount")]
        public decimal LineItemDiscountAmount
        {
            get => lineItemDiscountAmount;
            set => lineItemDiscountAmount = value;
        }

        private string lineItemDiscountIndicator;
        [XmlElement(ElementName = "ssl_line_Item_discount_indicator")]
        public string LineItemDiscountIndicator
        {
            get => lineItemDiscountIndicator;
            set => lineItemDiscountIndicator = value.Truncate(1);
        }

        private decimal lineItemTaxAmount;
        [XmlElement(ElementName = "ssl_line_Item_tax_amount")]
        public decimal LineItemTaxAmount
        {
            get => lineItemTaxAmount;
            set => lineItemTaxAmount = value;
        }

        /// <summary>
        /// Tax rate, tax amount, extended total and total are independent values set by callers.
        /// Nothing here derives one from another or from quantity times unit cost.
        /// </summary>
        private decimal lineItemTaxRate;
        [XmlElement(ElementName = "ssl_line_Item_tax_rate")]
        public decimal LineItemTaxRate
        {
            get => lineItemTaxRate;
            set => lineItemTaxRate = value;
        }

        private string lineItemTaxIndicator;
        [XmlElement(ElementName = "ssl_line_Item_tax_indicator")]
        public string LineItemTaxIndicator
        {
            get => lineItemTaxIndicator;
            set => lineItemTaxIndicator = value.Truncate(1);
        }

        private string lineItemTaxType;
        [XmlElement(ElementName = "ssl_line_Item_tax_type")]
        public string LineItemTaxType
        {
            get => lineItemTaxType;
            set => lineItemTaxType = value.Truncate(4);
        }

        private decimal lineItemExtendedTotal;

        [XmlElement(ElementName = "ssl_line_Item_extended_total")]
        public decimal LineItemExtendedTotal
        {
            get => lineItemExtendedTotal;
            set => lineItemExtendedTotal = value;
        }

        private decimal lineItemTotal;

        [XmlElement(ElementName = "ssl_line_Item_total")]
        public decimal LineItemTotal
        {
            get => lineItemTotal;
            set => lineItemTotal = value;
        }

    }
}
