/*
 * Copies the ShipTo address of a setup request onto the PunchOutSession created by
 * ParseAdditionalValues. Name, deliver-to, street, city, state, postal code and country come from
 * element text. The addressID attribute of Address and the isoCountryCode attribute of Country are
 * read as well. The pipe only sets properties and makes no repository call.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class ParseShipTo : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        /// <summary>
        /// Must stay above 200, because result.PunchOutSession is dereferenced without a null check
        /// and only ParseAdditionalValues creates it.
        /// </summary>
        public int Order => 300;

        public ParseShipTo(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutSessionResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutSessionParameter parameter,
            CreatePunchOutSessionResult result)
        {
            // All paths point into ShipTo/Address under PunchOutSetupRequest. Values are stored as
            // the helper returns them, with no trimming or checks here.
            result.PunchOutSession.ShipToName = xmlHelper.GetInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address/Name");
            result.PunchOutSession.ShipToDeliverTo = xmlHelper.GetInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/DeliverTo");
            result.PunchOutSession.ShipToStreet = xmlHelper.GetInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Street");
            result.PunchOutSession.ShipToCity = xmlHelper.GetInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/City");
            result.PunchOutSession.ShipToState = xmlHelper.GetInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/State");
            result.PunchOutSession.ShipToPostalCode = xmlHelper.GetInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/PostalCode");
            result.PunchOutSession.ShipToCountry = xmlHelper.GetInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Country");
            result.PunchOutSession.ShipToAddressId = xmlHelper.GetAttributeInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address",
                "addressID");
            // Country is read twice, once for its text and once for this attribute. <Country
            // isoCountryCode="US">United States</Country> gives ShipToCountry "United States" and
            // ShipToIsoCountryCode "US".
            result.PunchOutSession.ShipToIsoCountryCode = xmlHelper.GetAttributeInnerText(
                result.XmlDocument,
                "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Country",
                "isoCountryCode");

            return result;
        }
    }
}
