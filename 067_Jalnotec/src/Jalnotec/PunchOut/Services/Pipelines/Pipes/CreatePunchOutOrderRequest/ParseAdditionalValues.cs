/*
 * Turns a parsed cXML order request into a PunchOutOrderRequest entity and persists it at once.
 * Header credentials and the sender user agent come from element text. Attributes of the single
 * OrderRequestHeader element supply ids, dates and flags. Money elements supply amounts together
 * with their currency attributes. The raw request text and the URL of the current HTTP request are
 * stored alongside. The pipe needs result.XmlDocument set by CreateXmlDocument, and it leaves
 * result.PunchOutOrderRequest for ParseCustomerPo to complete.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    /// <summary>
    /// Among the pipes of this request in this namespace, only this one creates
    /// result.PunchOutOrderRequest. ParseCustomerPo writes CustomerPo onto that object without a
    /// null check, so it has to run after this pipe.
    /// </summary>
    public sealed class ParseAdditionalValues : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>, IDependency
    {
        /// <summary>
        /// Does every read from the document here, for element text and for attribute values alike.
        /// It also produces the stored copy of the raw request through EncryptSharedSecret.
        /// </summary>
        private readonly IXmlHelper xmlHelper;

        /// <summary>
        /// Sits between CreateXmlDocument (100), which supplies result.XmlDocument, and
        /// ParseCustomerPo (300), which dereferences result.PunchOutOrderRequest. A new value must
        /// stay between those two.
        /// </summary>
        public int Order => 200;

        public ParseAdditionalValues(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        /// <summary>
        /// Two fields do not come from result.XmlDocument. The stored cXML copy is built from
        /// parameter.Xml, the input text as received. RequestUrl is the absolute URI of the current
        /// HTTP request, so the method expects to run while handling a request. It overwrites any
        /// PunchOutOrderRequest already on the result.
        /// </summary>
        public CreatePunchOutOrderRequestResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutOrderRequestParameter parameter,
            CreatePunchOutOrderRequestResult result)
        {
            // Values are stored exactly as the helper returns them: no date, flag or amount is
            // parsed in this method. All paths start at the cXML root. Fifteen fields are
            // attributes of OrderRequestHeader. Comments, Shipping/Description and the PCard
            // expiration and number are read from nodes under that header. An amount and its
            // currency share one Money element, so <Money currency="USD">12.50</Money> under Total
            // gives Total "12.50" and TotalCurrency "USD". Shipping works the same way.
            result.PunchOutOrderRequest = new PunchOutOrderRequest
                                              {
                                                  FromIdentity = xmlHelper.GetInnerText(
                                                      result.XmlDocument,
                                                      "cXML/Header/From/Credential/Identity"),
                                                  ToIdentity =
                                                      xmlHelper.GetInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Header/To/Credential/Identity"),
                                                  SenderIdentity =
                                                      xmlHelper.GetInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Header/Sender/Credential/Identity"),
                                                  SecretWord =
                                                      xmlHelper.GetInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Header/Sender/Credential/SharedSecret"),
                                                  FromUserAgent =
                                                      xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/UserAgent"),
                                                  OrderId =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "orderID"),
                                                  OrderDate =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "orderDate"),
                                                  OrderType =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "orderType"),
                                                  ReleaseRequired =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "releaseRequired"),
                                                  Type =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "type"),
                                                  OrderVersion =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "orderVersion"),
                                                  IsInternalVersion =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "isInternalVersion"),
                                                  AgreementId =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "agreementID"),
                                                  AgreementPayloadId =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "agreementPayloadID"),
                                                  ParentAgreementId =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "parentAgreementID"),
                                                  ParentAgreementPayloadId =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "parentAgreementPayloadID"),
                                                  EffectiveDate =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "effectiveDate"),
                                                  ExpirationDate =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "expirationDate"),
                                                  RequisitionId =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "requisitionID"),
                                                  ShipComplete =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader",
                                                          "shipComplete"),
                                                  Total =
                                                      xmlHelper.GetInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader/Total/Money"),
                                                  TotalCurrency =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader/Total/Money",
                                                          "currency"),
                                                  Shipping =
                                                      xmlHelper.GetInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Money"),
                                                  ShippingCurrency =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Money",
                                                          "currency"),
                                                  ShippingDescription =
                                                      xmlHelper.GetInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Description"),
                                                  PunchOutOrderRequestCXml = xmlHelper.EncryptSharedSecret(parameter.Xml),
                                                  RequestUrl = HttpContextProvider.Current.HttpContext.Request.ActualUrl().AbsoluteUri,
                                                  Comments = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Comments"),
                                                  PaymentCardDate =
                                                      xmlHelper.GetAttributeInnerText(
                                                          result.XmlDocument,
                                                          "cXML/Request/OrderRequest/OrderRequestHeader/Payment/PCard",
                                                          "expiration"),
                                                  PaymentCardNumber = xmlHelper.GetAttributeInnerText(
                                                      result.XmlDocument,
                                                      "cXML/Request/OrderRequest/OrderRequestHeader/Payment/PCard",
                                                      "number")
                                          };

            // The entity is inserted only after the initializer has set all of its properties.
            // ParseCustomerPo later assigns CustomerPo on this same instance, after the Save below
            // has run.
            unitOfWork.GetRepository<PunchOutOrderRequest>().Insert(result.PunchOutOrderRequest);
            // Saves within this pipe, whereas the session pipe in CreatePunchOutSession only calls
            // Insert. The CustomerPo that the Order 300 pipe assigns is therefore not part of this
            // save.
            unitOfWork.Save();

            // Returns the same result object it received, now carrying PunchOutOrderRequest for
            // the pipes that follow.
            return result;
        }
    }
}
