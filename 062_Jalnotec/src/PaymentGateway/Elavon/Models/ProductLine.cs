/*
 * Holds one line item that XmlSerializer writes as a product element. String setters pass input
 * through Truncate with a per-field limit before it reaches the private backing field. Numeric
 * setters store values unchanged. XmlSerializer reads and writes through the public properties, so
 * the limits apply whether an instance is filled by code or by deserialization. No property
 * derives totals, tax or discounts from another, so the caller must supply consistent figures.
 */
using System;
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    /// <summary>
    /// This object is serialized and then given to Elavon to create a line-item object.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "product")]
    public class ProductLine
    {
        /// <summary>
        /// The backing fields are never serialized directly; each is reached only through its
        /// property, which is where string length limits are enforced.
        /// </summary>
        private string lineItemDescription;
        private string lineItemProductCode;
        private string lineItemCommodityCode;
        private int lineItemQuantity;
        private string lineItemUnitOfMeasure;
        private decimal lineItemUnitCost;
        private decimal lineItemDiscountAmount;
        private string lineItemDiscountIndicator;
        private decimal lineItemTaxAmount;
        private decimal lineItemTaxRate;

        private string lineItemTaxIndicator;
        private string lineItemTaxType;
        private decimal lineItemExtendedTotal;
        private decimal lineItemTotal;
        
        /// <summary>
        /// Element names are emitted exactly as spelled and matched case-sensitively; this element
        /// and the discount amount use lower-case 'item', while the rest use 'Item'.
        /// </summary>
        [XmlElement(ElementName = "ssl_line_item_description")]
        public string LineItemDescription
        {
            get { return lineItemDescription; }
            // The limit here is 25. What a null value becomes depends on Truncate, since calling
            // an extension method on null does not throw by itself.
            set { lineItemDescription = value.Truncate(25); }
        }

        [XmlElement(ElementName = "ssl_line_Item_product_code")]
        public string LineItemProductCode
        {
            get { return lineItemProductCode; }
            set { lineItemProductCode = value.Truncate(12); }
        }

        [XmlElement(ElementName = "ssl_line_Item_commodity_code")]
        public string LineItemCommodityCode
        {
            get { return lineItemCommodityCode; }
            set { lineItemCommodityCode = value.Truncate(12); }
        }

        /// <summary>
        /// Value-type properties default to zero and XmlSerializer always writes them, so an unset
        /// quantity, cost, discount, tax or total is sent as 0 rather than omitted.
        /// </summary>
        [XmlElement(ElementName = "ssl_line_Item_quantity")]
        public int LineItemQuantity
        {
            get { return lineItemQuantity; }
            set { lineItemQuantity = value; }
        }

        [XmlElement(ElementName = "ssl_line_Item_unit_of_measure")]
        public string LineItemUnitOfMeasure
        {
            get { return lineItemUnitOfMeasure; }
            set { lineItemUnitOfMeasure = value.Truncate(3); }
        }

        [XmlElement(ElementName = "ssl_line_Item_unit_cost")]
        public decimal LineItemUnitCost
        {
            get { return lineItemUnitCost; }
            set { lineItemUnitCost = value; }
        }
        
        [XmlElement(ElementName = "ssl_line_item_discount_amount")]
        public decimal LineItemDiscountAmount
        {
            get { return lineItemDiscountAmount; }
            set { lineItemDiscountAmount = value; }
        }

        [XmlElement(ElementName = "ssl_line_Item_discount_indicator")]
        public string LineItemDiscountIndicator
        {
            get { return lineItemDiscountIndicator; }
            // The indicator setters pass a limit of 1, the tightest of all the setters, so only a
            // single character is meant to reach the field.
            set { lineItemDiscountIndicator = value.Truncate(1); }
        }

        [XmlElement(ElementName = "ssl_line_Item_tax_amount")]
        public decimal LineItemTaxAmount
        {
            get { return lineItemTaxAmount; }
            set { lineItemTaxAmount = value; }
        }

        [XmlElement(ElementName = "ssl_line_Item_tax_rate")]
        public decimal LineItemTaxRate
        {
            get { return lineItemTaxRate; }
            set { lineItemTaxRate = value; }
        }

        [XmlElement(ElementName = "ssl_line_Item_tax_indicator")]
        public string LineItemTaxIndicator
        {
            get { return lineItemTaxIndicator; }
            set { lineItemTaxIndicator = value.Truncate(1); }
        }

        [XmlElement(ElementName = "ssl_line_Item_tax_type")]
        public string LineItemTaxType
        {
            get { return lineItemTaxType; }
            // The limits run 25 for the description, 12 for the product and commodity codes, 4 for
            // the tax type, 3 for the unit of measure and 1 for the indicators; changing one
            // alters what is stored, not only what is sent.
            set { lineItemTaxType = value.Truncate(4); }
        }

        /// <summary>
        /// The extended total and the total are independent inputs; no setter computes either from
        /// quantity, unit cost, discount or tax.
        /// </summary>
        [XmlElement(ElementName = "ssl_line_Item_extended_total")]
        public decimal LineItemExtendedTotal
        {
            get { return lineItemExtendedTotal; }
            set { lineItemExtendedTotal = value; }
        }
        
        [XmlElement(ElementName = "ssl_line_Item_total")]
        public decimal LineItemTotal
        {
            get { return lineItemTotal; }
            set { lineItemTotal = value; }
        }
    }
}
