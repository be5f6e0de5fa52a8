/*
 * Builds the XML body of a first card transaction, with amount, billing address, card data, tax
 * and order details, 3-D Secure results and product lines. The constructor that takes
 * ElavonSettings and a transaction type passes both to BaseTransaction when code builds a request.
 * The empty constructor exists because XmlSerializer needs a public parameterless constructor to
 * create instances. Many string setters run the value through Truncate with a fixed limit.
 * XmlSerializer fills objects through those same setters, so the limits apply both when code
 * builds a request and when XML is read back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Jalnotec.PaymentGateway.Elavon.Models.Interfaces;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    /// <summary>
    /// The empty Namespace keeps txn and its children unqualified. Every request and response class
    /// here uses the same txn root, so only the type handed to XmlSerializer decides which fields
    /// are read.
    /// </summary>
    [XmlRoot("txn", Namespace = "")]
    public class InitialTransaction : BaseTransaction, IAmountData, IAddressDetailsData, ICreditCardDetailsData, ISubmitValuesData, ILevel3Data, I3DSecure
    {
        public InitialTransaction(ElavonSettings elavonSettings, string transactionType)
            : base(elavonSettings, transactionType)
        {
        }

        public InitialTransaction()
        {

        }

        /// <summary>
        /// XmlSerializer writes a decimal in invariant form whatever the thread culture, so 12.50m
        /// goes out as 12.50 and never as 12,50. Because decimal is a value type, the element is
        /// written even when it was never set.
        /// </summary>
        [XmlElement(ElementName = "ssl_amount")]
        public decimal Amount { get; set; }

        private string firstName;
        [XmlElement(ElementName = "ssl_first_name")]
        public string FirstName
        {
            get => firstName;
            // Every assignment, from code or from XmlSerializer, goes through Truncate with limit
            // 50. The later properties follow the same pattern with their own limits.
            set => firstName = value.Truncate(50);
        }

        private string lastName;
        [XmlElement(ElementName = "ssl_last_name")]
        public string LastName
        {
            get => lastName;
            set => lastName = value.Truncate(50);
        }

        private string address1;
        [XmlElement(ElementName = "ssl_avs_address")]
        public string Address1
        {
            get => address1;
            set => address1 = value.Truncate(30);
        }

        /// <summary>
        /// City, State and Country have no Truncate call, so they go out as assigned, unlike
        /// Address1 and Zip.
        /// </summary>
        [XmlElement(ElementName = "ssl_city")]
        public string City { get; set; }

        [XmlElement(ElementName = "ssl_state")]
        public string State { get; set; }

        [XmlElement(ElementName = "ssl_country")]
        public string Country { get; set; }

        private string zip;
        [XmlElement(ElementName = "ssl_avs_zip")]
        public string Zip
        {
            get => zip;
            set => zip = value.Truncate(9);
        }

        private string entryMode;
        [XmlElement(ElementName = "ssl_entry_mode")]
        public string EntryMode
        {
            get => entryMode;
            set => entryMode = value.Truncate(2);
        }

        /// <summary>
        /// CardNumber and Cvv are plain auto-properties with no length limit in this class.
        /// </summary>
        [XmlElement(ElementName = "ssl_card_number")]
        public string CardNumber { get; set; }

        private string expireDate;
        [XmlElement(ElementName = "ssl_exp_date")]
        public string ExpireDate
        {
            get => expireDate;
            set => expireDate = value.Truncate(4);
        }

        [XmlElement(ElementName = "ssl_cvv2cvc2")]
        public string Cvv { get; set; }

        private string cvvIndicator;
        [XmlElement(ElementName = "ssl_cvv2cvc2_indicator")]
        public string CvvIndicator
        {
            get => cvvIndicator;
            set => cvvIndicator = value.Truncate(1);
        }

        [XmlElement(ElementName = "ssl_card_present")]
        public string CardPresent { get; set; }

        private string erpNumber;

        [XmlElement(ElementName = "ssl_customer_code")]
        public string ErpNumber
        {
            get => erpNumber;
            set => erpNumber = value.Truncate(17);
        }

        private string currencyCode;
        [XmlElement(ElementName = "ssl_transaction_currency")]
        public string CurrencyCode
        {
            get => currencyCode;
            set => currencyCode = value.Truncate(3);
        }

        /// <summary>
        /// SalesTax, Amount and NationalTaxAmount are non-nullable decimals, so their elements are
        /// written even at zero.
        /// </summary>
        [XmlElement(ElementName = "ssl_salestax")]
        public decimal SalesTax { get; set; }

        [XmlElement(ElementName = "ssl_salestax_indicator")]
        public string SalesTaxIndicator { get; set; }

        private string level3Indicator;

        [XmlElement(ElementName = "ssl_level3_indicator")]
        public string Level3Indicator
        {
            get => level3Indicator;
            set => level3Indicator = value.Truncate(1);
        }

        /// <summary>
        /// DutyAmount is an int, unlike the other money fields, so it holds whole numbers only; for
        /// example (int)3.75m gives 3.
        /// </summary>
        [XmlElement(ElementName = "ssl_duty_amount")]
        public int DutyAmount { get; set; }

        private string nationalTaxIndicator;

        [XmlElement(ElementName = "ssl_national_tax_indicator")]
        public string NationalTaxIndicator
        {
            get => nationalTaxIndicator;
            set => nationalTaxIndicator = value.Truncate(1);
        }

        /// <summary>
        /// XmlSerializer writes the element name exactly as
        /// given.
        /// </summary>
        [XmlElement(ElementName = "ssl_national_tax_amount")]
        public decimal NationalTaxAmount { get; set; }

        private string orderDate;
        [XmlElement(ElementName = "ssl_order_date")]
        public string OrderDate
        {
            get => orderDate;
            set => orderDate = value.Truncate(6);
        }

        private string summaryCommodityCode;
        [XmlElement(ElementName = "ssl_summary_commodity_code")]
        public string SummaryCommodityCode
        {
            get => summaryCommodityCode;
            set => summaryCommodityCode = value.Truncate(4);
        }

        [XmlElement(ElementName = "ssl_invoice_number")]
        public string InvoiceNumber { set; get; }

        [XmlElement(ElementName = "ssl_3dsecure_value")]
        public string Ssl3dSecureValue { get; set; } 

        [XmlElement(ElementName = "ssl_3ds_message_version")]
        public string Ssl3dsMessageVersion { get; set; }

        [XmlElement(ElementName = "ssl_eci_ind")]

        public string SslEciInd { get; set; }

        /// <summary>
        /// XmlSerializer writes a Guid in the 36-character hyphenated form and expects that form
        /// when reading. As a value type it is always emitted.
        /// </summary>
        [XmlElement(ElementName = "ssl_dir_server_tran_id")]
        public System.Guid SslDirServerTranId { get; set; }

        /// <summary>
        /// This property has no XmlElement attribute, so XmlSerializer wraps the list in a
        /// LineItemProducts element and names each item product after ProductLine's XmlType. A null
        /// list is left out.
        /// </summary>
        public List<ProductLine> LineItemProducts { get; set; }
    }
}
