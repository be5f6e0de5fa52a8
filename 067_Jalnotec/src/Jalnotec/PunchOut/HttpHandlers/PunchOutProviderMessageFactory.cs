/*
 * Builds the cXML replies and messages that a punch-out exchange sends back to the procurement
 * side. These are the setup, order-request and profile responses and the order message that
 * carries the cart. Each builder writes one document with XmlWriter into a StringBuilder. Each
 * starts with the same DOCTYPE and the same cXML root attributes: a fresh payloadID made from the
 * caller's domain, and the current timestamp. Only CreatePoRequisitionMessage reads entity data.
 * It pulls the order, its lines and the currency, base64-encodes the finished cXML and wraps it in
 * an HTML form that posts itself.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Xml;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutProviderMessageFactory : IPunchOutProviderMessageFactory, IDependency
    {
        protected readonly IDateFormatter DateFormatter;
        protected readonly IPayloadGenerator PayloadGenerator;
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IPunchOutHandlerAddresses PunchOutHandlerAddresses;

        /// <summary>
        /// Taken once from the factory when the object is built. Only CreatePoRequisitionMessage
        /// uses it, to look up the default currency.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IOrderLineUtilities OrderLineUtilities;

        /// <summary>
        /// Written as the system identifier of every DOCTYPE this class emits.
        /// </summary>
        protected readonly string CXmlVersion = PunchOutConstants.CxmlVersion;

        public PunchOutProviderMessageFactory(
            IDateFormatter iso8601DateFormatter, 
            IPayloadGenerator payloadGenerator, 
            IArgumentContract argumentContract, 
            IPunchOutHandlerAddresses punchOutHandlerAddresses, 
            IUnitOfWorkFactory unitOfWorkFactory, 
            ICustomerOrderUtilities customerOrderUtilities,
            IOrderLineUtilities orderLineUtilities)
        {
            // ArgumentContract is assigned first because the checks below go through it, so
            // argumentContract itself must not be null. Only the four listed services are
            // asserted; customerOrderUtilities and orderLineUtilities are stored as given.
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(iso8601DateFormatter, "iso8601DateFormatter")
                .AssertNotNull(payloadGenerator, "payloadGenerator")
                .AssertNotNull(punchOutHandlerAddresses, "punchOutHandlerAddresses")
                .AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory");

            this.DateFormatter = iso8601DateFormatter;
            this.PayloadGenerator = payloadGenerator;
            this.PunchOutHandlerAddresses = punchOutHandlerAddresses;

            // One unit of work is taken here and kept for the object's lifetime, not obtained per
            // call.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.OrderLineUtilities = orderLineUtilities;
        }
        
        public virtual string CreateSetupRequestSuccessResponse(string returnUrl, string domain)
        {
            var sw = new StringBuilder();
            // Output goes through the UTF-8 string writer into sw, which holds the finished
            // document once the writer is flushed and closed.
            var xmlWriter = XmlWriter.Create(new Utf8StringWriter(sw), this.CreateDefaultXmlWriterSettings());

            // The DOCTYPE names cXML as the root, has no public identifier and uses CXmlVersion as
            // the system identifier.
            xmlWriter.WriteDocType("cXML", null, this.CXmlVersion, null);
            xmlWriter.WriteStartElement("cXML");
            // The reserved "xml" prefix with an empty namespace argument lets XmlWriter bind it
            // itself, producing xml:lang="en-US".
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // Each call asks PayloadGenerator for a new payloadID based on domain, so two
            // responses never reuse the one value unless the generator repeats it.
            xmlWriter.WriteAttributeString("payloadID", this.PayloadGenerator.GeneratePayload(domain));
            xmlWriter.WriteAttributeString("timestamp", this.DateFormatter.FormatDate(DateTimeProvider.Current.Now.DateTime));
            
            xmlWriter.WriteStartElement("Response");
            xmlWriter.WriteStartElement("Status");
            // The status code is the numeric value of the enum member, formatted by ResultCode and
            // passed through the scrubber like free text.
            xmlWriter.WriteAttributeString("code", this.ScrubInvalidXmlCharacters(this.ResultCode(PunchOutMessageResultCode.Success)));
            xmlWriter.WriteAttributeString("text", "success");
            xmlWriter.WriteEndElement(); // end Status
            xmlWriter.WriteStartElement("PunchOutSetupResponse");
            xmlWriter.WriteStartElement("StartPage");
            xmlWriter.WriteElementString("URL", "https://" + returnUrl);
            xmlWriter.WriteEndElement(); // end StartPage
            xmlWriter.WriteEndElement(); // end PunchOutSetupResponse
            xmlWriter.WriteEndElement(); // end Response
            xmlWriter.WriteEndElement(); // end cXML

            // Flush then Close must come before sw.ToString(); otherwise buffered output is still
            // in the writer and the returned XML would be cut short.
            xmlWriter.Flush();
            xmlWriter.Close();

            return sw.ToString(); 
        }

        /// <summary>
        /// Same envelope as the success response, but the Status carries the error code and the
        /// caller's error text, and there is no PunchOutSetupResponse. Here the text is written
        /// unscrubbed and untruncated, so only XmlWriter's own attribute escaping applies.
        /// </summary>
        public virtual string CreateSetupRequestCreateErrorResponse(string error, string domain)
        {
            var sw = new StringBuilder();
            var xmlWriter = XmlWriter.Create(new Utf8StringWriter(sw), this.CreateDefaultXmlWriterSettings());

            xmlWriter.WriteDocType("cXML", null, this.CXmlVersion, null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            xmlWriter.WriteAttributeString("payloadID", this.PayloadGenerator.GeneratePayload(domain));
            xmlWriter.WriteAttributeString("timestamp", this.DateFormatter.FormatDate(DateTimeProvider.Current.Now.DateTime));

            xmlWriter.WriteStartElement("Response");
            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", this.ScrubInvalidXmlCharacters(this.ResultCode(PunchOutMessageResultCode.Error)));
            xmlWriter.WriteAttributeString("text", error);
            xmlWriter.WriteEndElement(); // end Status
            xmlWriter.WriteEndElement(); // end Response
            xmlWriter.WriteEndElement(); // end cXML

            xmlWriter.Flush();
            xmlWriter.Close();

            return sw.ToString(); 
        }

        /// <summary>
        /// Produces the HTML page that returns the cart. The pieces are a header built from the
        /// session's stored identities, a Total from the order subtotal and, unless the session is
        /// in Inspect mode, one ItemIn per order line. The whole cXML is then base64-encoded and
        /// posted from the browser to BrowserFormPost.
        /// </summary>
        public virtual string CreatePoRequisitionMessage(PunchOutSession punchOutSession)
        {
            this.ArgumentContract.AssertNotNull(punchOutSession, "punchOutSession");

            // An order with no Currency falls back to the repository's default currency code. Both
            // paths trim the code with SafeTrim, and the result is reused for the Total and every
            // unit price.
            var currency = punchOutSession.CustomerOrder.Currency == null
                ? this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault().CurrencyCode.SafeTrim()
                : punchOutSession.CustomerOrder.Currency.CurrencyCode.SafeTrim();

            var sw = new StringBuilder();
            var xmlWriter = XmlWriter.Create(new Utf8StringWriter(sw), this.CreateDefaultXmlWriterSettings());
                        
            xmlWriter.WriteDocType("cXML", null, this.CXmlVersion, null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            xmlWriter.WriteAttributeString("payloadID", this.PayloadGenerator.GeneratePayload(punchOutSession.Domain));
            xmlWriter.WriteAttributeString("timestamp", this.DateFormatter.FormatDate(DateTimeProvider.Current.Now.DateTime));

            xmlWriter.WriteStartElement("Header");
            xmlWriter.WriteStartElement("From");
            // The header reverses the session's stored identities: From receives ToIdentityNode
            // and To receives FromIdentityNode. WriteRaw inserts them unescaped, so both must
            // already be well-formed XML fragments.
            xmlWriter.WriteRaw(punchOutSession.ToIdentityNode);
            xmlWriter.WriteEndElement(); // end From
            xmlWriter.WriteStartElement("To");
            xmlWriter.WriteRaw(punchOutSession.FromIdentityNode);
            xmlWriter.WriteEndElement(); // end To
            xmlWriter.WriteStartElement("Sender");
            xmlWriter.WriteStartElement("Credential");
            xmlWriter.WriteAttributeString("domain", punchOutSession.Domain);
            // The credential Identity is the fixed literal "PunchoutResponse", and the session
            // Domain serves as both the credential domain and the UserAgent text.
            xmlWriter.WriteElementString("Identity", "PunchoutResponse");
            xmlWriter.WriteEndElement(); // end Credential
            xmlWriter.WriteElementString("UserAgent", punchOutSession.Domain);
            xmlWriter.WriteEndElement(); // end Sender
            xmlWriter.WriteEndElement(); // end Header

            xmlWriter.WriteStartElement("Message");
            xmlWriter.WriteStartElement("PunchOutOrderMessage");
            // The BuyerCookie from the session is echoed unchanged into the message.
            xmlWriter.WriteElementString("BuyerCookie", punchOutSession.BuyerCookie);
            xmlWriter.WriteStartElement("PunchOutOrderMessageHeader");
            xmlWriter.WriteAttributeString("operationAllowed", "edit");
            xmlWriter.WriteStartElement("Total");
            xmlWriter.WriteStartElement("Money");
            xmlWriter.WriteAttributeString("currency", currency);
            // Invariant culture keeps the decimal point a dot whatever the server culture: a
            // subtotal of 1234.5 is written "1234.5", never "1234,5".
            xmlWriter.WriteValue(this.CustomerOrderUtilities.GetOrderSubTotal(punchOutSession.CustomerOrder).ToString(CultureInfo.InvariantCulture));
            xmlWriter.WriteEndElement(); // end Money
            xmlWriter.WriteEndElement(); // end Total
            xmlWriter.WriteEndElement(); // end PunchOutOrderMessageHeader

            // The mode is stored as a string and compared with the enum name. In Inspect mode the
            // message has only the header and Total, with no ItemIn elements.
            if (punchOutSession.PunchOutSessionMode != PunchOutSessionMode.Inspect.ToString())
            {
                // Lines are emitted in ascending Line order, whatever order the collection holds
                // them in.
                foreach (var orderLine in punchOutSession.CustomerOrder.OrderLines.OrderBy(o => o.Line))
                {
                    xmlWriter.WriteStartElement("ItemIn");
                    // Convert.ToInt32 rounds a fractional quantity to the nearest integer, half to
                    // even, instead of truncating: 2.5 is written as 2, 3.5 as 4.
                    xmlWriter.WriteAttributeString("quantity", Convert
                        .ToInt32(orderLine.QtyOrdered)
                        .ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteAttributeString("lineNumber", Convert
                        .ToInt32(orderLine.Line)
                        .ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteStartElement("ItemID");
                    xmlWriter.WriteElementString("SupplierPartID", orderLine.Product.ErpNumber);
                    // Every line carries the session Id as its auxiliary part id.
                    // PunchOutSetupRequestItemInParser reads a child of this name back out of
                    // SelectedItem or ItemOut ItemID nodes.
                    xmlWriter.WriteElementString("SupplierPartAuxiliaryID", punchOutSession.Id.ToString());
                    xmlWriter.WriteEndElement(); // end ItemID
                    xmlWriter.WriteStartElement("ItemDetail");
                    xmlWriter.WriteStartElement("UnitPrice");
                    xmlWriter.WriteStartElement("Money");
                    xmlWriter.WriteAttributeString("currency", currency);
                    xmlWriter.WriteValue(orderLine.UnitNetPrice.ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteEndElement(); // end Money
                    xmlWriter.WriteEndElement(); // end UnitPrice
                    xmlWriter.WriteStartElement("Description");
                    // Here the namespace argument is null rather than string.Empty; XmlWriter
                    // resolves the reserved xml prefix either way.
                    xmlWriter.WriteAttributeString("xml", "lang", null, "en");
                    xmlWriter.WriteValue(orderLine.Product.ShortDescription);
                    xmlWriter.WriteEndElement(); // end Description
                    xmlWriter.WriteElementString("UnitOfMeasure", orderLine.UnitOfMeasure);
                    xmlWriter.WriteStartElement("Classification");
                    xmlWriter.WriteAttributeString("domain", "UNSPSC");
                    // A null Unspsc gives an empty Classification element rather than omitting it.
                    xmlWriter.WriteValue((orderLine.Product.Unspsc ?? string.Empty).Trim());
                    xmlWriter.WriteEndElement(); // end Classification

                    // ManufacturerName is written only when the product has a vendor.
                    if (orderLine.Product.Vendor != null)
                    {
                        xmlWriter.WriteElementString("ManufacturerName", orderLine.Product.Vendor.Name);
                    }

                    xmlWriter.WriteEndElement(); // end ItemDetail
                    xmlWriter.WriteEndElement(); // end ItemIn
                }
            }

            xmlWriter.WriteEndElement(); // end PunchOutOrderMessage
            xmlWriter.WriteEndElement(); // end Message
            xmlWriter.WriteEndElement(); // end cXML
            xmlWriter.Flush();
            xmlWriter.Close();

            // The cXML text is turned into UTF-8 bytes and then base64 so it can travel in a
            // single form field.
            var base64Massage = this.EncodeBase64XmlMessage(sw.ToString());

            var finalCxmlMessage = new StringBuilder();
            finalCxmlMessage.Append("<html>");
            // The body's onload handler submits form1 as soon as the browser loads the page, with
            // no user action.
            finalCxmlMessage.AppendFormat("<body onload='document.forms[\"form1\"].submit()'>");
            // Both the post target and the base64 value are HTML-encoded because they sit inside
            // single-quoted attributes.
            finalCxmlMessage.AppendFormat("<form name='form1' id='form1' method='post' action='{0}'>", HttpUtility.HtmlEncode(punchOutSession.BrowserFormPost));
            finalCxmlMessage.AppendFormat("<input type='hidden' name='cxml-base64' value='{0}' />", HttpUtility.HtmlEncode(base64Massage));
            finalCxmlMessage.Append("</form></body></html>");
            
            return finalCxmlMessage.ToString();
        }

        /// <summary>
        /// Returns an order-request Status. statusCode is written as given, while message is cut to
        /// 100 characters and entity-replaced by ScrubInvalidXmlCharacters. The text goes into a
        /// "message" attribute, not "text" as in the other responses.
        /// </summary>
        public virtual string CreateOrderRequestResponse(string statusCode, string message, string domain)
        {
            var sw = new StringBuilder();
            var xmlWriter = XmlWriter.Create(new Utf8StringWriter(sw), this.CreateDefaultXmlWriterSettings());

            xmlWriter.WriteDocType("cXML", null, this.CXmlVersion, null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            xmlWriter.WriteAttributeString("payloadID", this.PayloadGenerator.GeneratePayload(domain));
            xmlWriter.WriteAttributeString("timestamp", this.DateFormatter.FormatDate(DateTimeProvider.Current.Now.DateTime));
            
            xmlWriter.WriteStartElement("Response");
            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", statusCode);
            xmlWriter.WriteAttributeString("message", this.ScrubInvalidXmlCharacters(message));
            xmlWriter.WriteEndElement(); // end Status
            xmlWriter.WriteEndElement(); // end Response
            xmlWriter.WriteEndElement(); // end cXML

            xmlWriter.Flush();
            xmlWriter.Close();

            return sw.ToString(); 
        }
        
        /// <summary>
        /// Answers a profile request with code 200 "OK". An effectiveDate of now is followed by two
        /// Transaction entries that advertise the absolute URLs of the setup-request and
        /// order-request handlers on the given domain.
        /// </summary>
        public virtual string CreateProfileTransactionSuccessResponse(string domain)
        {
            var sw = new StringBuilder();
            var xmlWriter = XmlWriter.Create(new Utf8StringWriter(sw), this.CreateDefaultXmlWriterSettings());

            xmlWriter.WriteDocType("cXML", null, this.CXmlVersion, null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            xmlWriter.WriteAttributeString("payloadID", this.PayloadGenerator.GeneratePayload(domain));
            xmlWriter.WriteAttributeString("timestamp", this.DateFormatter.FormatDate(DateTimeProvider.Current.Now.DateTime));

            // <Response>
            xmlWriter.WriteStartElement("Response");

            // <Status>
            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", "200");
            xmlWriter.WriteAttributeString("text", "OK");

            // </Status>
            xmlWriter.WriteEndElement();

            // <ProfileResponse>
            xmlWriter.WriteStartElement("ProfileResponse");
            xmlWriter.WriteAttributeString("effectiveDate", this.DateFormatter.FormatDate(DateTimeProvider.Current.Now.DateTime));

            // <Transaction>
            xmlWriter.WriteStartElement("Transaction");
            xmlWriter.WriteAttributeString("requestName", "PunchOutSetupRequest");
            xmlWriter.WriteElementString("URL", "https://" + domain + this.PunchOutHandlerAddresses.SetupRequestAddress);
            xmlWriter.WriteEndElement();

            // <Transaction>
            xmlWriter.WriteStartElement("Transaction");
            xmlWriter.WriteAttributeString("requestName", "OrderRequest");
            // Only the OrderRequest transaction carries Option elements: attachments "no" and
            // changes "yes".
            xmlWriter.WriteElementString("URL", "https://" + domain + this.PunchOutHandlerAddresses.OrderRequestAddress);

            // <Option name="attachments">no</Option>
            xmlWriter.WriteStartElement("Option");
            xmlWriter.WriteAttributeString("name", "attachments");
            xmlWriter.WriteValue("no");
            xmlWriter.WriteEndElement();

            // <Option name="changes">yes</Option>
            xmlWriter.WriteStartElement("Option");
            xmlWriter.WriteAttributeString("name", "changes");
            xmlWriter.WriteValue("yes");
            xmlWriter.WriteEndElement();

            // </Transaction>
            xmlWriter.WriteEndElement();

            // </ProfileResponse>
            xmlWriter.WriteEndElement();

            // </Response>
            xmlWriter.WriteEndElement();

            // </cXML>
            xmlWriter.WriteEndElement();

            xmlWriter.Flush();
            xmlWriter.Close();

            return sw.ToString();
        }

        /// <summary>
        /// A failed profile request gets code 500, the scrubbed message as text, and an empty
        /// ProfileResponse element.
        /// </summary>
        public virtual string CreateProfileTransactionErrorResponse(string errorMessage, string domain)
        {
            var sw = new StringBuilder();
            var xmlWriter = XmlWriter.Create(new Utf8StringWriter(sw), this.CreateDefaultXmlWriterSettings());

            xmlWriter.WriteDocType("cXML", null, this.CXmlVersion, null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            xmlWriter.WriteAttributeString("payloadID", this.PayloadGenerator.GeneratePayload(domain));
            xmlWriter.WriteAttributeString("timestamp", this.DateFormatter.FormatDate(DateTimeProvider.Current.Now.DateTime));

            // <Response>
            xmlWriter.WriteStartElement("Response");

            // <Status>
            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", "500");
            xmlWriter.WriteAttributeString("text", this.ScrubInvalidXmlCharacters(errorMessage));

            // </Status>
            xmlWriter.WriteEndElement();

            // <ProfileResponse>
            xmlWriter.WriteStartElement("ProfileResponse");

            // </ProfileResponse>
            xmlWriter.WriteEndElement();

            // </Response>
            xmlWriter.WriteEndElement();

            // </cXML>
            xmlWriter.WriteEndElement();

            xmlWriter.Flush();
            xmlWriter.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Base64 of the UTF-8 bytes, with no line breaks; an empty message gives an empty string.
        /// </summary>
        public virtual string EncodeBase64XmlMessage(string message)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(message));
        }

        /// <summary>
        /// Formats the enum's underlying integer with invariant culture.
        /// </summary>
        protected virtual string ResultCode(PunchOutMessageResultCode resultCode)
        {
            return ((int)resultCode).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Cuts description to its first 100 characters and then replaces &amp;, ", ', &lt; and
        /// &gt;. It replaces &amp; first so the ampersands of the other entities are not touched
        /// again. The result can be longer than 100: a 100-character string with one &amp; becomes
        /// 104 characters. A null description throws on Length.
        /// </summary>
        protected string ScrubInvalidXmlCharacters(string description)
        {
            return (description.Length > 100 ? description.Substring(0, 100) : description)
                .Replace("&", "&amp;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;");
        }

        /// <summary>
        /// When XmlWriter.Create gets a TextWriter, the declared encoding comes from that writer,
        /// not from the Encoding set here. Indent adds line breaks and indentation between
        /// elements.
        /// </summary>
        protected XmlWriterSettings CreateDefaultXmlWriterSettings()
        {
            return new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8,
            };
        }
    }
}
