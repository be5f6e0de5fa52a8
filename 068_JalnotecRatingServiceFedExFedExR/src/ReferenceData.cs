using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.RatingService.FedEx.FedExRateService
{
	[GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
	[SerializableAttribute()]
	[XmlTypeAttribute(Namespace="http://fedex.com/ws/rate/v12")]
	public enum WeightUnits {
        KG,
        
        LB,
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://fedex.com/ws/rate/v12")]
    public enum VolumeUnits {
        CUBIC_FT,

        CUBIC_M,
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://fedex.com/ws/rate/v12")]
    public enum UploadDocumentType {
        CERTIFICATE_OF_ORIGIN,

        COMMERCIAL_INVOICE,

        ETD_LABEL,

        NAFTA_CERTIFICATE_OF_ORIGIN,

        OTHER,

        PRO_FORMA_INVOICE,
    }
}
