/*
 * Declares the cardholder name and billing address properties, each annotated with its Elavon ssl_
 * XML element name.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System.Xml.Serialization;
    
    public interface IAddressDetailsData
    {
        [XmlElement(ElementName = "ssl_first_name")]
        string FirstName { get; set; }

        [XmlElement(ElementName = "ssl_last_name")]
        string LastName { get; set; }

        /// <summary>
        /// Only one street line is declared here; it carries the ssl_avs_address name.
        /// </summary>
        [XmlElement(ElementName = "ssl_avs_address")]
        string Address1 { get; set; }

        [XmlElement(ElementName = "ssl_city")]
        string City { get; set; }

        [XmlElement(ElementName = "ssl_state")]
        string State { get; set; }

        [XmlElement(ElementName = "ssl_country")]
        string Country { get; set; }

        [XmlElement(ElementName = "ssl_avs_zip")]
        string Zip { get; set; }
    }
}
