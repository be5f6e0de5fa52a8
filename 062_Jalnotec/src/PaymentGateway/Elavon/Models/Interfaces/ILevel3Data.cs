/*
 * Declares Level 3 order detail (sales, national and duty amounts, indicators, order date,
 * commodity code, invoice number and order lines), mostly annotated with Elavon ssl_ element
 * names.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    public interface ILevel3Data
    {
        [XmlElement(ElementName = "ssl_salestax")]
        decimal SalesTax { get; set; }

        [XmlElement(ElementName = "ssl_salestax_indicator")]
        string SalesTaxIndicator { get; set; }

        [XmlElement(ElementName = "ssl_level3_indicator")]
        string Level3Indicator { get; set; }

        /// <summary>
        /// DutyAmount is an int while the tax amounts are decimal, so a duty of 12.50 cannot be
        /// held here.
        /// </summary>
        [XmlElement(ElementName = "ssl_duty_amount")]
        int DutyAmount { get; set; }

        [XmlElement(ElementName = "ssl_national_tax_indicator")]
        string NationalTaxIndicator { get; set; }

        [XmlElement(ElementName = "ssl_national_tax_amount")]
        decimal NationalTaxAmount { get; set; }

        /// <summary>
        /// OrderDate is a string, so the date is formatted before it is set.
        /// </summary>
        [XmlElement(ElementName = "ssl_order_date")]
        string OrderDate { get; set; }

        [XmlElement(ElementName = "ssl_summary_commodity_code")]
        string SummaryCommodityCode { get; set; }

        [XmlElement(ElementName = "ssl_invoice_number")]
        string InvoiceNumber { get; set; }

        /// <summary>
        /// Unlike the other members, this list carries no XmlElement name.
        /// </summary>
        List<ProductLine> LineItemProducts { get; set; }
    }
}
