/*
 * Builds the PunchOutOrderRequest entity from the parsed cXML order request and adds it to the
 * data store. It reads the header credentials, the user agent, and the OrderRequestHeader
 * attributes, totals, shipping and payment card values from result.XmlDocument, so the document
 * pipe at Order 100 must have run first. The new entity is placed on result.PunchOutOrderRequest,
 * where the bill-to and customer PO pipes later write more fields onto the same object.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    public sealed class ParseAdditionalValues : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
    {
        private readonly IXmlHelper xmlHelper;

        public ParseAdditionalValues(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        /// <summary>
        /// Runs after the document is parsed and before the pipes at Order 300 and 400, which
        /// assign to result.PunchOutOrderRequest and so need the object created here. The request
        /// URL comes from the current HTTP context rather than from the XML, so this pipe needs a
        /// live request. The full cXML is stored only after passing through EncryptSharedSecret,
        /// while the SharedSecret element's text is also copied into SecretWord.
        /// </summary>
        public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
        {
            // Each property is a single lookup: GetInnerText reads an element's text and
            // GetAttributeInnerText reads one attribute of the element at the given path. Every
            // XPath starts at the cXML root, and all OrderRequestHeader attributes come from the
            // same element. For <OrderRequestHeader orderID="123" type="new">, OrderId is "123"
            // and Type is "new". Money values such as Total stay strings beside a separate
            // currency attribute; nothing here converts them to numbers.
            result.PunchOutOrderRequest = new PunchOutOrderRequest()
            {
                FromIdentity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/From/Credential/Identity"),
                ToIdentity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/To/Credential/Identity"),
                SenderIdentity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/Credential/Identity"),
                SecretWord = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/Credential/SharedSecret"),
                FromUserAgent = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/UserAgent"),
                OrderId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "orderID"),
                OrderDate = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "orderDate"),
                OrderType = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "orderType"),
                ReleaseRequired = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "releaseRequired"),
                Type = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "type"),
                OrderVersion = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "orderVersion"),
                IsInternalVersion = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "isInternalVersion"),
                AgreementId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "agreementID"),
                AgreementPayloadId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "agreementPayloadID"),
                ParentAgreementId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "parentAgreementID"),
                ParentAgreementPayloadId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "parentAgreementPayloadID"),
                EffectiveDate = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "effectiveDate"),
                ExpirationDate = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "expirationDate"),
                RequisitionId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "requisitionID"),
                ShipComplete = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader", "shipComplete"),
                Total = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Total/Money"),
                TotalCurrency = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Total/Money", "currency"),
                Shipping = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Money"),
                ShippingCurrency = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Money", "currency"),
                ShippingDescription = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Description"),
                PunchOutOrderRequestCXml = this.xmlHelper.EncryptSharedSecret(parameter.Xml),
                RequestUrl = HttpContextProvider.Current.HttpContext.Request.ActualUrl().AbsoluteUri,
                Comments = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Comments"),
                PaymentCardDate = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Payment/PCard", "expiration"),
                PaymentCardNumber = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Payment/PCard", "number"),
            };

            // The entity is inserted through the unit of work's generic repository, and Save is
            // then called. This is the only pipe in the folder that calls Save; the later bill-to
            // and customer PO pipes only assign properties on this same object and make no Save
            // call of their own.
            unitOfWork.GetRepository<PunchOutOrderRequest>().Insert(result.PunchOutOrderRequest);
            unitOfWork.Save();

            return result;
        }
    }
}
