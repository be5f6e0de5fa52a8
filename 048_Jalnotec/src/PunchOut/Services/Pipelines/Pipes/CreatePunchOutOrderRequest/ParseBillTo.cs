/*
 * Copies the bill-to address of a cXML order request onto the PunchOutOrderRequest entity created
 * by the Order 200 pipe. It dereferences result.PunchOutOrderRequest, so that pipe must have run
 * first. Single-valued fields come from one XPath lookup each. DeliverTo and Street, which may
 * repeat, are read as node lists and spread over numbered properties.
 */
using System.Collections.Generic;
using System.Xml;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    public sealed class ParseBillTo : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
    {
        private readonly IXmlHelper xmlHelper;

        public ParseBillTo(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 400;
            }
        }

        public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
        {
            // addressID is an attribute of Address itself, not of PostalAddress, which holds the
            // city, state, postal code and country beneath it.
            result.PunchOutOrderRequest.BillToAddressId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address", "addressID");

            result.PunchOutOrderRequest.BillToCity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/City");
            result.PunchOutOrderRequest.BillToName = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Name");
            result.PunchOutOrderRequest.BillToCountry = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Country");
            result.PunchOutOrderRequest.BillToPostalCode = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/PostalCode");
            result.PunchOutOrderRequest.BillToState = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/State");
            // The ISO code is an attribute on the same Country element whose text fills
            // BillToCountry, so a document can carry both a country name and its code.
            result.PunchOutOrderRequest.BillToIsoCountryCode = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Country", "isoCountryCode");

            result.PunchOutOrderRequest.BillToEmail = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Email");
            result.PunchOutOrderRequest.BillToTelephoneNumber = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/Number");
            result.PunchOutOrderRequest.BillToTelephoneAreaOrCityCode = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/AreaOrCityCode");
            result.PunchOutOrderRequest.BillToTelephoneCountryCode = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/CountryCode");
            // The phone's ISO country code likewise sits as an attribute on its CountryCode
            // element.
            result.PunchOutOrderRequest.BillToTelephoneIsoCountryCode = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/CountryCode", "isoCountryCode");

            // DeliverTo may appear several times; only the first two are kept and any further ones
            // are dropped. With none present, both properties become empty strings, not null.
            IList<XmlNode> deliverToXmlNodes = this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/DeliverTo");
            result.PunchOutOrderRequest.BillToDeliver1 = deliverToXmlNodes.Count > 0 ? deliverToXmlNodes[0].InnerText : string.Empty;
            result.PunchOutOrderRequest.BillToDeliver2 = deliverToXmlNodes.Count > 1 ? deliverToXmlNodes[1].InnerText : string.Empty;

            // Street lines fill up to four slots in document order. With three Street elements,
            // Street, Street2 and Street3 get their text and Street4 is set to the empty string; a
            // fifth or later element is ignored.
            IList<XmlNode> streetXmlNodes = this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Street");
            result.PunchOutOrderRequest.BillToStreet = streetXmlNodes.Count > 0 ? streetXmlNodes[0].InnerText : string.Empty;
            result.PunchOutOrderRequest.BillToStreet2 = streetXmlNodes.Count > 1 ? streetXmlNodes[1].InnerText : string.Empty;
            result.PunchOutOrderRequest.BillToStreet3 = streetXmlNodes.Count > 2 ? streetXmlNodes[2].InnerText : string.Empty;
            result.PunchOutOrderRequest.BillToStreet4 = streetXmlNodes.Count > 3 ? streetXmlNodes[3].InnerText : string.Empty;

            return result;
        }
    }
}
