/*
 * Copies the ship-to address of a punchout setup request onto the PunchOutSession built by the
 * Order 200 pipe, so that object must be on the result before this runs. Each field is one lookup
 * under the same ShipTo/Address element. Nothing is inserted or saved here; the values travel with
 * the session entity, which that pipe inserts only in Create mode.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    public sealed class ParseShipTo : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>
    {
        private readonly IXmlHelper xmlHelper;

        public ParseShipTo(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 300;
            }
        }

        public CreatePunchOutSessionResult Execute(IUnitOfWork unitOfWork, CreatePunchOutSessionParameter parameter, CreatePunchOutSessionResult result)
        {
            
            result.PunchOutSession.ShipToName = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/Name");
            // DeliverTo and Street are read with a single text lookup each. The bill-to pipe for
            // orders works differently: it splits repeated DeliverTo and Street elements across
            // numbered properties.
            result.PunchOutSession.ShipToDeliverTo = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/DeliverTo");
            result.PunchOutSession.ShipToStreet = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Street");
            result.PunchOutSession.ShipToCity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/City");
            result.PunchOutSession.ShipToState = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/State");
            result.PunchOutSession.ShipToPostalCode = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/PostalCode");
            result.PunchOutSession.ShipToCountry = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Country");
            // addressID belongs to the Address element, and isoCountryCode to the Country element
            // whose text fills ShipToCountry.
            result.PunchOutSession.ShipToAddressId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address", "addressID");
            result.PunchOutSession.ShipToIsoCountryCode = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Country", "isoCountryCode");

            return result;
        }
    }
}
