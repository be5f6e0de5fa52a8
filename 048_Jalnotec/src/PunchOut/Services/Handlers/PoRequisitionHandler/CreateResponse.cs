/*
 * Turns the current PunchOut session's customer order into a cXML PunchOutOrderMessage and wraps
 * it in an HTML page that posts it to the buyer's browser form URL. Execute first rejects a form
 * post URL that is not absolute http or https. It then works out the currency code and order
 * subtotal, builds the XML in GetXml and passes it to GetHtml, whose output goes into result.Html.
 * It reads result.PunchOutSession and its CustomerOrder, which must already be set. GetXml reads
 * the clock and request host through static providers.
 */
namespace Jalnotec.PunchOut.Services.Handlers.PoRequisitionHandler
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Xml;

    [DependencyName("CreateResponse")]
    public sealed class CreateResponse : HandlerBase<PoRequisitionParameter, PoRequisitionResult>
    {
        public override int Order => 700;

        private ICustomerOrderUtilities customerOrderUtilities;

        public CreateResponse(ICustomerOrderUtilities customerOrderUtilities)
        {
            this.customerOrderUtilities = customerOrderUtilities;
        }

        public override PoRequisitionResult Execute(IUnitOfWork unitOfWork, PoRequisitionParameter parameter, PoRequisitionResult result)
        {
            // Checked first, so no XML or HTML is built for a target such as the relative "/cart"
            // or a non-http scheme. Instead the result carries RequestProcessFailed and the chain
            // stops here.
            if (!IsHttpUrl(result.PunchOutSession.BrowserFormPost))
            {
                return this.CreateErrorServiceResult(result, SubCode.RequestProcessFailed, "PunchOut Session browser form post URL is invalid.");
            }

            var currencyCode = GetCurrencyCode(unitOfWork, result.PunchOutSession);
            // Invariant culture keeps a decimal point, so a subtotal of 12.5 is written as "12.5"
            // and never "12,5".
            var customerOrderSubtotal = customerOrderUtilities.GetOrderSubTotal(result.PunchOutSession.CustomerOrder).ToString(CultureInfo.InvariantCulture);

            result.Html = GetHtml(
                result.PunchOutSession,
                GetXml(
                    result.PunchOutSession,
                    currencyCode,
                    customerOrderSubtotal));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static bool IsHttpUrl(string url)
        {
            // TryCreate with Absolute rejects relative strings, and the scheme test then lets only
            // http and https through.
            return Uri.TryCreate(url, UriKind.Absolute, out var uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private static string GetCurrencyCode(IUnitOfWork unitOfWork, Jalnotec.Data.Entities.PunchOutSession punchOutSession)
        {
            // The order's own currency wins, and the repository's default currency is used only
            // when the order has none. Either code is trimmed before it goes into the currency
            // attributes.
            var currencyCode = punchOutSession.CustomerOrder.Currency != null
                ? punchOutSession.CustomerOrder.Currency.CurrencyCode.Trim()
                : unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault().CurrencyCode.Trim();
            return currencyCode;
        }

        private static string GetXml(Jalnotec.Data.Entities.PunchOutSession punchOutSession, string currencyCode, string customerOrderSubtotal)
        {
            // Bytes, not a string builder: a writer over a string declares utf-16, and the message goes as UTF-8.
            var stream = new System.IO.MemoryStream();

            var xmlWriter = XmlWriter.Create(
                stream,
                new XmlWriterSettings
                {
                    Indent = true,
                    OmitXmlDeclaration = false,
                    Encoding = new UTF8Encoding(false)
                });

            // Start Xml
            xmlWriter.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // payloadID joins the clock's tick count to the host of the current request, in the
            // form ticks@host.
            xmlWriter.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks.ToString() + "@" + HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            // Gives local time to the second, followed by the offset from the K specifier, both
            // read from DateTimeProvider.
            xmlWriter.WriteAttributeString("timestamp", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));

            // Start Header
            xmlWriter.WriteStartElement("Header");

            // From
            xmlWriter.WriteStartElement("From");
            // The stored identity nodes are written raw and unescaped, so each must already be a
            // well-formed XML fragment. From gets the session's To node and To gets its From node,
            // which reverses the direction of the stored pair.
            xmlWriter.WriteRaw(punchOutSession.ToIdentityNode);
            xmlWriter.WriteEndElement();

            // To
            xmlWriter.WriteStartElement("To");
            xmlWriter.WriteRaw(punchOutSession.FromIdentityNode);
            xmlWriter.WriteEndElement();

            // Sender
            xmlWriter.WriteStartElement("Sender");
            xmlWriter.WriteStartElement("Credential");
            // The sender credential domain and the UserAgent are both the request host, and the
            // Identity is the fixed text PunchOutResponse.
            xmlWriter.WriteAttributeString("domain", HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            xmlWriter.WriteElementString("Identity", "PunchOutResponse");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteElementString("UserAgent", HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            xmlWriter.WriteEndElement();

            // End Header
            xmlWriter.WriteEndElement();

            // Start Message
            xmlWriter.WriteStartElement("Message");

            // Start PunchOutOrderMessage
            xmlWriter.WriteStartElement("PunchOutOrderMessage");

            // Start BuyerCookie
            xmlWriter.WriteElementString("BuyerCookie", punchOutSession.BuyerCookie);

            // Start PunchOutOrderMessageHeader
            xmlWriter.WriteStartElement("PunchOutOrderMessageHeader");
            xmlWriter.WriteAttributeString("operationAllowed", "edit");

            // Start Total
            xmlWriter.WriteStartElement("Total");
            xmlWriter.WriteStartElement("Money");
            xmlWriter.WriteAttributeString("currency", currencyCode);
            // The subtotal is already an invariant-culture string, so WriteValue writes it exactly
            // as given.
            xmlWriter.WriteValue(customerOrderSubtotal);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            // End PunchOutOrderMessageHeader
            xmlWriter.WriteEndElement();

            // In Inspect mode the message carries the header and total but no ItemIn lines.
            if (punchOutSession.PunchOutSessionMode != PunchOutSessionMode.Inspect.ToString())
            {
                // Sorting by Line makes the lineNumber attributes come out in ascending order,
                // whatever order the collection holds them in.
                foreach (var customerOrderLine in punchOutSession.CustomerOrder.OrderLines.OrderBy(o => o.Line))
                {
                    // Start ItemIn
                    xmlWriter.WriteStartElement("ItemIn");
                    // Convert.ToInt32 rounds to the nearest whole number with ties to even, so a
                    // quantity of 2.5 is written as 2 and 3.5 as 4. The same rounding applies to
                    // lineNumber.
                    xmlWriter.WriteAttributeString("quantity", Convert.ToInt32(customerOrderLine.QtyOrdered).ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteAttributeString("lineNumber", Convert.ToInt32(customerOrderLine.Line).ToString(CultureInfo.InvariantCulture));

                    // Start ItemID
                    xmlWriter.WriteStartElement("ItemID");
                    xmlWriter.WriteElementString("SupplierPartID", customerOrderLine.Product.ErpNumber);
                    // Every line carries the session Id as its auxiliary part ID, so all lines of
                    // one message share the same value.
                    xmlWriter.WriteElementString("SupplierPartAuxiliaryID", punchOutSession.Id.ToString());
                    // End ItemID
                    xmlWriter.WriteEndElement();

                    // Start ItemDetail
                    xmlWriter.WriteStartElement("ItemDetail");

                    // Start UnitPrice
                    xmlWriter.WriteStartElement("UnitPrice");
                    xmlWriter.WriteStartElement("Money");
                    xmlWriter.WriteAttributeString("currency", currencyCode);
                    // The unit net price uses invariant culture for the same reason as the
                    // subtotal.
                    xmlWriter.WriteValue(customerOrderLine.UnitNetPrice.ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();

                    // Start Description
                    xmlWriter.WriteStartElement("Description");
                    xmlWriter.WriteAttributeString("xml", "lang", null, "en");
                    xmlWriter.WriteValue(customerOrderLine.Product.ShortDescription);
                    xmlWriter.WriteEndElement();

                    // Start UnitOfMeasure
                    xmlWriter.WriteElementString("UnitOfMeasure", customerOrderLine.UnitOfMeasure);

                    // Start Classification
                    xmlWriter.WriteStartElement("Classification");
                    xmlWriter.WriteAttributeString("domain", "UNSPSC");
                    // A product with no UNSPSC value is written with an empty Classification.
                    xmlWriter.WriteValue((customerOrderLine.Product.Unspsc ?? string.Empty).Trim());
                    xmlWriter.WriteEndElement();

                    // Start ManufacturerName
                    if (customerOrderLine.Product.Vendor != null)
                    {
                        // For a product with no vendor, ManufacturerName is left out entirely
                        // rather than written empty.
                        xmlWriter.WriteElementString("ManufacturerName", customerOrderLine.Product.Vendor.Name);
                    }

                    // End ItemDetail
                    xmlWriter.WriteEndElement();

                    // End ItemIn
                    xmlWriter.WriteEndElement();
                }
            }

            // End PunchOutOrderMessage
            xmlWriter.WriteEndElement();

            // End Message
            xmlWriter.WriteEndElement();

            // End Xml
            xmlWriter.WriteEndElement();

            // Flush and Close push the buffered output into the memory stream, and the stream must
            // not be read before this or the closing tags would be missing.
            xmlWriter.Flush();
            xmlWriter.Close();

            // The encoding was created without a byte order mark, so the decoded string does not
            // begin with a BOM character.
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        private static string GetHtml(Jalnotec.Data.Entities.PunchOutSession punchOutSession, string xml)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.Append("<html>");
            // The onload handler submits form1 as soon as the page loads, which sends the buyer's
            // browser straight on to the form post URL.
            stringBuilder.AppendFormat("<body onload='document.forms[\"form1\"].submit()'>");
            // HTML-encoding the action URL stops quotes or ampersands in it from breaking out of
            // the single-quoted attribute.
            stringBuilder.AppendFormat("<form name='form1' id='form1' method='post' action='{0}'>", WebUtility.HtmlEncode(punchOutSession.BrowserFormPost));
            // The XML is sent as base64 of its UTF-8 bytes, so none of its characters need
            // escaping inside the attribute value.
            stringBuilder.AppendFormat("<input type='hidden' name='cxml-base64' value='{0}' />", Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));
            stringBuilder.Append("</form></body></html>");

            return stringBuilder.ToString();
        }
    }
}
