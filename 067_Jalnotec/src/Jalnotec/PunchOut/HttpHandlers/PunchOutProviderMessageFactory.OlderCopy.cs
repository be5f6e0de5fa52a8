/*
 * Builds the cXML documents used in punch-out: setup responses, order-request responses,
 * profile-transaction responses, and the requisition message that carries a cart back to the
 * buyer. Each builder writes into a StringBuilder through an XmlWriter made by
 * CreateDefaultXmlWriterSettings. Each opens with a cXML doctype whose system identifier is
 * CXmlVersion, and stamps the root with a payload ID from PayloadGenerator for the given domain
 * and a timestamp from DateFormatter. CreatePoRequisitionMessage also base64-encodes its cXML
 * through EncodeBase64XmlMessage and wraps it in an HTML form that submits itself.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace JalnoTec.PunchOut.HttpHandlers
{
    public class PunchOutProviderMessageFactory : IPunchOutProviderMessageFactory, IDependency
    {
        public PunchOutProviderMessageFactory(IDateFormatter iso8601DateFormatter, IPayloadGenerator payloadGenerator, IArgumentContract argumentContract, IPunchOutHandlerAddresses punchOutHandlerAddresses)
        {
            ArgumentContract = argumentContract;
            // The contract is kept before the asserts run, because it is the object that performs
            // them.
            ArgumentContract
                .AssertNotNull(iso8601DateFormatter, nameof(iso8601DateFormatter))
                .AssertNotNull(payloadGenerator, nameof(payloadGenerator))
                .AssertNotNull(punchOutHandlerAddresses, nameof(punchOutHandlerAddresses));
            DateFormatter = iso8601DateFormatter;
            PayloadGenerator = payloadGenerator;
            PunchOutHandlerAddresses = punchOutHandlerAddresses;
        }
#region Readonly Fields
        protected readonly IDateFormatter DateFormatter;
        protected readonly IPayloadGenerator PayloadGenerator;
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IPunchOutHandlerAddresses PunchOutHandlerAddresses;
        /// <summary>
        /// Used as the DOCTYPE system identifier in every document built here.
        /// </summary>
        protected string CXmlVersion = PunchOutConstants.CxmlVersion;

#endregion Readonly Fields

#region Public Methods
        public virtual string CreateSetupRequestSuccessResponse(string returnUrl, string domain)
        {
            var builder = new StringBuilder();
            var writer = XmlWriter.Create(builder, CreateDefaultXmlWriterSettings());
            writer.WriteDocType("cXML", null, CXmlVersion, null);
            writer.WriteStartElement("cXML");
            // Writes an xml:lang attribute on the root element.
            writer.WriteAttributeString("xml", "lang", "", "en-US");
            writer.WriteAttributeString("payloadID", PayloadGenerator.GeneratePayload(domain));
            writer.WriteAttributeString("timestamp", DateFormatter.FormatDate(DateTimeProvider.Current.Now));
            writer.WriteStartElement("Response");
            writer.WriteStartElement("Status");
            writer.WriteAttributeString("code", ScrubInvalidXmlCharacters(ResultCode(PunchOutMessageResultCode.Success)));
            writer.WriteAttributeString("text", "success");
            writer.WriteEndElement();
            writer.WriteStartElement("PunchOutSetupResponse");
            writer.WriteStartElement("StartPage");
            writer.WriteElementString("URL", "https://" + returnUrl);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            // The writer buffers output, so Flush and Close must run before the builder is read,
            // or the text would be incomplete.
            writer.Flush();
            writer.Close();
            return builder.ToString();
        }

        /// <summary>
        /// Same envelope as the success response, but with the error result code and no
        /// PunchOutSetupResponse element. Here the caller's error text is written as given, without
        /// going through ScrubInvalidXmlCharacters.
        /// </summary>
        public virtual string CreateSetupRequestCreateErrorResponse(string error, string domain)
        {
            var builder = new StringBuilder();
            var writer = XmlWriter.Create(builder, CreateDefaultXmlWriterSettings());
            writer.WriteDocType("cXML", null, CXmlVersion, null);
            writer.WriteStartElement("cXML");
            writer.WriteAttributeString("xml", "lang", "", "en-US");
            writer.WriteAttributeString("payloadID", PayloadGenerator.GeneratePayload(domain));
            writer.WriteAttributeString("timestamp", DateFormatter.FormatDate(DateTimeProvider.Current.Now));
            writer.WriteStartElement("Response");
            writer.WriteStartElement("Status");
            writer.WriteAttributeString("code", ScrubInvalidXmlCharacters(ResultCode(PunchOutMessageResultCode.Error)));
            writer.WriteAttributeString("text", error);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();
            return builder.ToString();
        }

        /// <summary>
        /// Produces a complete HTML page rather than bare cXML. The session must supply
        /// CustomerOrder, Domain, both identity fragments, BuyerCookie, BrowserFormPost and Id.
        /// </summary>
        public virtual string CreatePoRequisitionMessage(PunchOutSession punchOutSession)
        {
            ArgumentContract.AssertNotNull(punchOutSession, nameof(punchOutSession));

            // The order's own currency code is used when the order has a currency; otherwise the
            // system default is used. Both codes are trimmed, and the chosen one labels every
            // Money element below.
            var domainCurrencyCode = punchOutSession.CustomerOrder.Currency == null ? Currency.GetSystemDefaultCurrency().CurrencyCode.SafeTrim() : punchOutSession.CustomerOrder.Currency.CurrencyCode.SafeTrim();

            var builder = new StringBuilder();
            var writer = XmlWriter.Create(builder, CreateDefaultXmlWriterSettings());
            writer.WriteDocType("cXML", null, CXmlVersion, null);
            writer.WriteStartElement("cXML");
            writer.WriteAttributeString("xml", "lang", "", "en-US");
            writer.WriteAttributeString("payloadID", PayloadGenerator.GeneratePayload(punchOutSession.Domain));
            writer.WriteAttributeString("timestamp", DateFormatter.FormatDate(DateTimeProvider.Current.Now));
            writer.WriteStartElement("Header");
            writer.WriteStartElement("From");
            // Reverses the incoming request's direction: the session's stored To identity goes
            // under From, and its From identity goes under To. WriteRaw inserts the text
            // unescaped, so both stored values must already be well-formed XML fragments.
            writer.WriteRaw(punchOutSession.ToIdentityNode);
            writer.WriteEndElement();
            writer.WriteStartElement("To");
            writer.WriteRaw(punchOutSession.FromIdentityNode);
            writer.WriteEndElement();
            writer.WriteStartElement("Sender");
            writer.WriteStartElement("Credential");
            writer.WriteAttributeString("domain", punchOutSession.Domain);
            // The sender identity is the fixed word PunchoutResponse. The credential domain and
            // the UserAgent are both the session domain.
            writer.WriteElementString("Identity", "PunchoutResponse");
            writer.WriteEndElement();
            writer.WriteElementString("UserAgent", punchOutSession.Domain);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("Message");
            writer.WriteStartElement("PunchOutOrderMessage");
            writer.WriteElementString("BuyerCookie", punchOutSession.BuyerCookie);
            writer.WriteStartElement("PunchOutOrderMessageHeader");
            writer.WriteAttributeString("operationAllowed", "edit");
            writer.WriteStartElement("Total");
            writer.WriteStartElement("Money");
            writer.WriteAttributeString("currency", domainCurrencyCode);
            // Invariant culture keeps the decimal point as '.' whatever the server locale.
            writer.WriteValue(punchOutSession.CustomerOrder.OrderSubTotal.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            // In Inspection mode only the header and total are sent, with no ItemIn lines.
            if (punchOutSession.PunchOutSessionMode != PunchOutSessionMode.Inspection)
            {
                // Lines are emitted in ascending Line order, whatever order the collection holds
                // them in.
                foreach (var orderLine in punchOutSession.CustomerOrder.OrderLines.OrderBy(o => o.Line))
                {
                    writer.WriteStartElement("ItemIn");
                    // Quantity and line number go through Convert.ToInt32. For a decimal or
                    // double, that rounds to the nearest whole number with ties going to even, so
                    // a quantity of 2.5 would be written as 2.
                    writer.WriteAttributeString("quantity", Convert.ToInt32(orderLine.QtyOrdered).ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("lineNumber", Convert.ToInt32(orderLine.Line).ToString(CultureInfo.InvariantCulture));
                    writer.WriteStartElement("ItemID");
                    writer.WriteElementString("SupplierPartID", orderLine.ERPNumber);
                    // Every line carries the session Id as its auxiliary part ID.
                    writer.WriteElementString("SupplierPartAuxiliaryID", punchOutSession.Id.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("ItemDetail");
                    writer.WriteStartElement("UnitPrice");
                    writer.WriteStartElement("Money");
                    writer.WriteAttributeString("currency", domainCurrencyCode);
                    writer.WriteValue(orderLine.ActualPrice.ToString(CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteStartElement("Description");
                    writer.WriteAttributeString("xml", "lang", null, "en");
                    writer.WriteValue(orderLine.Product.ShortDescription);
                    writer.WriteEndElement();
                    writer.WriteElementString("UnitOfMeasure", orderLine.UnitOfMeasure);
                    writer.WriteStartElement("Classification");
                    writer.WriteAttributeString("domain", "UNSPSC");
                    // A product with no UNSPSC value is written with an empty Classification.
                    writer.WriteValue((orderLine.Product.Unspsc ?? string.Empty).Trim());
                    writer.WriteEndElement();

                    // ManufacturerName is left out entirely when the product has no vendor.
                    if (orderLine.Product.Vendor != null)
                    {
                        writer.WriteElementString("ManufacturerName", orderLine.Product.Vendor.Name);
                    }

                    writer.WriteEndElement();
                    writer.WriteEndElement();

                }
            }

            // Closes PunchOutOrderMessage, Message and the cXML root, in that order.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();

            // The page posts the base64 cXML to BrowserFormPost as soon as it loads. The action
            // URL is HTML-encoded. The value needs no encoding, because base64 uses only letters,
            // digits, '+', '/' and '='.
            var content = new StringBuilder();
            content.Append("<html>");
            content.AppendFormat(
                "<body onload='document.forms[\"form1\"].submit()'>");
            content.AppendFormat("<form name='form1' id='form1' method='post' action='{0}'>",
                WebUtility.HtmlEncode(punchOutSession.BrowserFormPost));
            content.AppendFormat(
                "<input type='hidden' name='cxml-base64' value='{0}' />", EncodeBase64XmlMessage(builder.ToString()));

            content.Append("</form></body></html>");
            string response = content.ToString();
            return response;
        }


        /// <summary>
        /// statusCode is written exactly as the caller gives it. The message is scrubbed and lands
        /// in a "message" attribute rather than "text".
        /// </summary>
        public virtual string CreateOrderRequestResponse(string statusCode, string message, string domain)
        {
            var builder = new StringBuilder();
            var writer = XmlWriter.Create(builder, CreateDefaultXmlWriterSettings());

            writer.WriteDocType("cXML", null, CXmlVersion, null);
            writer.WriteStartElement("cXML");
            writer.WriteAttributeString("xml", "lang", "", "en-US");
            writer.WriteAttributeString("payloadID", PayloadGenerator.GeneratePayload(domain));
            writer.WriteAttributeString("timestamp", DateFormatter.FormatDate(DateTimeProvider.Current.Now));
            writer.WriteStartElement("Response");
            writer.WriteStartElement("Status");
            writer.WriteAttributeString("code", statusCode);
            writer.WriteAttributeString("message", ScrubInvalidXmlCharacters(message));
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();
            return builder.ToString();
        }

        public virtual string CreateProfileTransactionSuccessResponse(string domain)
        {
            var builder = new StringBuilder();
            var writer = XmlWriter.Create(builder, CreateDefaultXmlWriterSettings());

            writer.WriteDocType("cXML", null, CXmlVersion, null);
            writer.WriteStartElement("cXML");
            writer.WriteAttributeString("xml", "lang", "", "en-US");
            writer.WriteAttributeString("payloadID", PayloadGenerator.GeneratePayload(domain));
            writer.WriteAttributeString("timestamp", DateFormatter.FormatDate(DateTimeProvider.Current.Now));
            writer.WriteStartElement("Response");
            writer.WriteStartElement("Status");
            writer.WriteAttributeString("code", "200");
            writer.WriteAttributeString("text", "OK");
            writer.WriteEndElement();
            writer.WriteStartElement("ProfileResponse");
            // Reads the clock again, so the effective date can differ slightly from the root
            // timestamp.
            writer.WriteAttributeString("effectiveDate", DateFormatter.FormatDate(DateTimeProvider.Current.Now));
            writer.WriteStartElement("Transaction");
            writer.WriteAttributeString("requestName", "PunchOutSetupRequest");
            writer.WriteElementString("URL", $"https://{domain}{PunchOutHandlerAddresses.SetupRequestAddress}");
            writer.WriteEndElement();
            writer.WriteStartElement("Transaction");
            writer.WriteAttributeString("requestName", "OrderRequest");
            writer.WriteElementString("URL", $"https://{domain}{PunchOutHandlerAddresses.OrderRequestAddress}");
            // The OrderRequest transaction advertises attachments as "no" and changes as "yes".
            writer.WriteStartElement("Option");
            writer.WriteAttributeString("name", "attachments");
            writer.WriteValue("no");
            writer.WriteEndElement();
            writer.WriteStartElement("Option");
            writer.WriteAttributeString("name", "changes");
            writer.WriteValue("yes");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();
            return builder.ToString();
        }

        /// <summary>
        /// Uses literal code 500, scrubs the message, and writes an empty ProfileResponse element.
        /// </summary>
        public virtual string CreateProfileTransactionErrorResponse(string errorMessage, string domain)
        {
            var builder = new StringBuilder();
            var writer = XmlWriter.Create(builder, CreateDefaultXmlWriterSettings());

            writer.WriteDocType("cXML", null, CXmlVersion, null);
            writer.WriteStartElement("cXML");
            writer.WriteAttributeString("xml", "lang", "", "en-US");
            writer.WriteAttributeString("payloadID", PayloadGenerator.GeneratePayload(domain));
            writer.WriteAttributeString("timestamp", DateFormatter.FormatDate(DateTimeProvider.Current.Now));
            writer.WriteStartElement("Response");
            writer.WriteStartElement("Status");
            writer.WriteAttributeString("code", "500");
            writer.WriteAttributeString("text", ScrubInvalidXmlCharacters(errorMessage));
            writer.WriteEndElement();
            writer.WriteStartElement("ProfileResponse");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();
            return builder.ToString();
        }

        /// <summary>
        /// Takes the UTF-8 bytes of the text and encodes them as base64. For example, "&lt;a/&gt;"
        /// is 4 bytes and becomes "PGEvPg==".
        /// </summary>
        public virtual string EncodeBase64XmlMessage(string message)
        {
            var binXml = Encoding.UTF8.GetBytes(message);
            return Convert.ToBase64String(binXml);
        }

#endregion Public Methods

#region Protected Methods
        /// <summary>
        /// Writes the enum's numeric value as an invariant decimal string.
        /// </summary>
        protected virtual string ResultCode(PunchOutMessageResultCode resultCode)
        {
            return ((int)resultCode).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Cuts the text to its first 100 characters, so a 150-character message keeps 100, then
        /// replaces five characters with entity references. A null description throws when Length
        /// is read.
        /// </summary>
        protected string ScrubInvalidXmlCharacters(string description)
        {
            var maxDescriptionLength = description.Length > 100 ? description.Substring(0, 100) : description;
            // '&' has to be replaced first; otherwise the '&' inside entities made by the later
            // steps would be replaced again.
            maxDescriptionLength = maxDescriptionLength
                .Replace("&", "&amp;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;");
            return maxDescriptionLength;
        }

        /// <summary>
        /// Indented output, with the XML declaration kept.
        /// </summary>
        protected XmlWriterSettings CreateDefaultXmlWriterSettings()
        {
            const bool indent = true;
            const bool omitXmlDeclaration = false;

            return new XmlWriterSettings
            {
                Indent = indent,
                OmitXmlDeclaration = omitXmlDeclaration,
                Encoding = Encoding.UTF8
            };
        }
#endregion Protected Methods
    }
}
