/*
 * Declares four 3-D Secure result properties, each annotated with its Elavon ssl_ XML element
 * name.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System;
    using System.Xml.Serialization;
    
    public interface I3DSecure
    {
        [XmlElement(ElementName = "ssl_3dsecure_value")]
        string Ssl3dSecureValue { get; set; }

        [XmlElement(ElementName = "ssl_3ds_message_version")]
        string Ssl3dsMessageVersion { get; set; }

        [XmlElement(ElementName = "ssl_eci_ind")]
        string SslEciInd { get; set; }

        /// <summary>
        /// Typed as Guid rather than string, so a value must parse as a GUID.
        /// </summary>
        [XmlElement(ElementName = "ssl_dir_server_tran_id")]
        Guid SslDirServerTranId { get; set; }
    }
}
