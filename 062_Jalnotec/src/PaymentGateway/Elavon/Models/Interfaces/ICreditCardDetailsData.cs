/*
 * Declares the card entry properties (number, expiry, CVV and its indicator, entry mode,
 * card-present flag), each annotated with its Elavon ssl_ element name.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System.Xml.Serialization;
    
    public interface ICreditCardDetailsData
    {
        [XmlElement(ElementName = "ssl_entry_mode")]
        string EntryMode { get; set; }

        [XmlElement(ElementName = "ssl_card_number")]
        string CardNumber { get; set; }

        /// <summary>
        /// Expiry is a string, so it is formatted before being set.
        /// </summary>
        [XmlElement(ElementName = "ssl_exp_date")]
        string ExpireDate { get; set; }

        [XmlElement(ElementName = "ssl_cvv2cvc2")]
        string Cvv { get; set; }

        [XmlElement(ElementName = "ssl_cvv2cvc2_indicator")]
        string CvvIndicator { get; set; }

        [XmlElement(ElementName = "ssl_card_present")]
        string CardPresent { get; set; }
    }
}
