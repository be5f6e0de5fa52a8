using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class EnhancedDataType
    {
        private AirlineItineraryType airlineItineraryField;

        [XmlElementAttribute(Order = 0)]
        public AirlineItineraryType AirlineItinerary
        {
            get
            {
                return this.airlineItineraryField;
            }
            set
            {
                this.airlineItineraryField = value;
            }
        }
    }
}
