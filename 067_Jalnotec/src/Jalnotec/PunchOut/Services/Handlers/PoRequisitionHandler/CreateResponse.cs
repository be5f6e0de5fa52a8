/*
 * Builds the cXML PunchOutOrderMessage that returns the shopper's cart to the buying system, and
 * stores in result.Html an HTML page that posts it back. Execute resolves the currency code and
 * formats the order subtotal. GetXml then writes the document from the session's identities, buyer
 * cookie and order lines, and GetHtml wraps that XML as base64 in a self-submitting form aimed at
 * the session's BrowserFormPost URL. Everything is read from result.PunchOutSession, so that must
 * already be set, as GetPunchOutSession does. The session mode, which UpdatePunchOutSession may
 * change, decides whether line items are included.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Utilities;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Parameters;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.PoRequisitionHandler
{
    [DependencyName("CreateResponse")]
    public sealed class CreateResponse : HandlerBase<PoRequisitionParameter, PoRequisitionResult>
    {
        private readonly ICustomerOrderUtilities customerOrderUtilities;

        public override int Order => 700;

        public CreateResponse(ICustomerOrderUtilities customerOrderUtilities)
        {
            this.customerOrderUtilities = customerOrderUtilities;
        }

        public override PoRequisitionResult Execute(IUnitOfWork unitOfWork, PoRequisitionParameter parameter, PoRequisitionResult result)
        {
            string currencyCode = GetCurrencyCode(unitOfWork, result.PunchOutSession);

            // Invariant formatting keeps a period as the decimal separator whatever the server
            // culture. For example, 1234.5 becomes "1234.5", never "1234,5".
            string customerOrderSubTotal = this.customerOrderUtilities.GetOrderSubTotal(result.PunchOutSession.CustomerOrder).ToString(CultureInfo.InvariantCulture);

            result.Html = GetHtml(result.PunchOutSession, GetXml(result.PunchOutSession, currencyCode, customerOrderSubTotal));
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Uses the order's own currency when it has one, otherwise the repository default. The
        /// code is trimmed in both cases, so stored padding never reaches the currency attribute.
        /// </summary>
        private static string GetCurrencyCode(IUnitOfWork unitOfWork, PunchOutSession punchOutSession)
        {
            if (punchOutSession.CustomerOrder.Currency != null)
            {
                return punchOutSession.CustomerOrder.Currency.CurrencyCode.Trim();
            }
            
            return unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault().CurrencyCode.Trim();
        }

        private static string GetXml(PunchOutSession punchOutSession, string currencyCode, string customerOrderSubTotal)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // With a TextWriter as the target, the encoding named in the XML declaration comes
            // from that writer rather than from the Encoding setting.
            XmlWriter xmlWriter = XmlWriter.Create(new Utf8StringWriter(stringBuilder), new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8
            });

            xmlWriter.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // payloadID is "<current ticks>@<request host>", so two responses built in different
            // ticks get different IDs.
            xmlWriter.WriteAttributeString("payloadID", $"{DateTimeProvider.Current.Now.Ticks}@{HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host}");
            // A lone "K" would be read as a standard format specifier and rejected, so "%K" forces
            // the custom offset specifier. Now is read separately for the clock part and the
            // offset.
            xmlWriter.WriteAttributeString("timestamp", $"{DateTimeProvider.Current.Now:yyyy-MM-ddTHH:mm:ss}{DateTimeProvider.Current.Now.ToString("%K")}");
            xmlWriter.WriteStartElement("Header");
            xmlWriter.WriteStartElement("From");
            // The session's identities are swapped here: its To identity becomes From and its From
            // becomes To, so the reply goes back to the requester. WriteRaw inserts the stored
            // strings unescaped, so they must already be well-formed XML fragments.
            xmlWriter.WriteRaw(punchOutSession.ToIdentityNode);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("To");
            xmlWriter.WriteRaw(punchOutSession.FromIdentityNode);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("Sender");
            xmlWriter.WriteStartElement("Credential");
            xmlWriter.WriteAttributeString("domain", HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            xmlWriter.WriteElementString("Identity", "PunchOutResponse");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteElementString("UserAgent", HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("Message");
            xmlWriter.WriteStartElement("PunchOutOrderMessage");
            // The buyer cookie from the setup request is echoed so the buying system can match
            // this cart to its session.
            xmlWriter.WriteElementString("BuyerCookie", punchOutSession.BuyerCookie);
            xmlWriter.WriteStartElement("PunchOutOrderMessageHeader");
            xmlWriter.WriteAttributeString("operationAllowed", "edit");
            xmlWriter.WriteStartElement("Total");
            xmlWriter.WriteStartElement("Money");
            xmlWriter.WriteAttributeString("currency", currencyCode);
                // WriteValue escapes the string as element text; the subtotal arrives already
                // formatted invariant.
                xmlWriter.WriteValue(customerOrderSubTotal);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // This close ends PunchOutOrderMessageHeader; the two before it end Money and Total.
            xmlWriter.WriteEndElement();
 
            // In Inspect mode only the header and total are sent, with no ItemIn elements.
            if (punchOutSession.PunchOutSessionMode != PunchOutSessionMode.Inspect.ToString())
            {
                // Lines are emitted in ascending Line order, whatever order the collection holds.
                var orderLines = punchOutSession.CustomerOrder.OrderLines.OrderBy(o => o.Line);
                foreach (OrderLine orderLine in orderLines)
                {
                    xmlWriter.WriteStartElement("ItemIn");
                    // Convert.ToInt32 rounds a fractional quantity to the nearest even integer.
                    // For example, 2.5 becomes 2 and 3.5 becomes 4.
                    xmlWriter.WriteAttributeString("quantity", Convert.ToInt32(orderLine.QtyOrdered).ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteAttributeString("lineNumber", Convert.ToInt32(orderLine.Line).ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteStartElement("ItemID");
                    xmlWriter.WriteElementString("SupplierPartID", orderLine.Product.ErpNumber);
                    // Every line carries the session Id as its auxiliary part ID, tying it back to
                    // this session.
                    xmlWriter.WriteElementString("SupplierPartAuxiliaryID", punchOutSession.Id.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("ItemDetail");
                    xmlWriter.WriteStartElement("UnitPrice");
                    xmlWriter.WriteStartElement("Money");
                    xmlWriter.WriteAttributeString("currency", currencyCode);
                    xmlWriter.WriteValue(orderLine.UnitNetPrice.ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("Description");
                    xmlWriter.WriteAttributeString("xml", "lang", null, "en");
                    xmlWriter.WriteValue(orderLine.Product.ShortDescription);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteElementString("UnitOfMeasure", orderLine.UnitOfMeasure);
                    xmlWriter.WriteStartElement("Classification");
                    xmlWriter.WriteAttributeString("domain", "UNSPSC");
                    // A product with no UNSPSC code is written with an empty Classification.
                    xmlWriter.WriteValue((orderLine.Product.Unspsc ?? string.Empty).Trim());
                    xmlWriter.WriteEndElement();
                    // ManufacturerName is written only when the product has a vendor; otherwise
                    // the element is omitted entirely.
                    if (orderLine.Product.Vendor != null)
                    {
                        xmlWriter.WriteElementString("ManufacturerName", orderLine.Product.Vendor.Name);
                    }
                    // These two closes end ItemDetail and then ItemIn.
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
            }
 
            // These three closes end PunchOutOrderMessage, Message and cXML.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
 
            // Flushing and closing before reading the builder makes sure buffered output has
            // reached it.
            xmlWriter.Flush();
            xmlWriter.Close();
 
            return stringBuilder.ToString();
        }
        
        /// <summary>
        /// Returns a page whose body submits its only form on load. The HTML-encoded
        /// BrowserFormPost URL is the form action. The XML is carried as base64 of its UTF-8 bytes
        /// in the hidden field cxml-base64, so no quoting inside the attribute is needed.
        /// </summary>
        private static string GetHtml(PunchOutSession punchOutSession, string xml)
        {
            StringBuilder stringBuilder = new StringBuilder();
 
            stringBuilder.Append("<html>");
            stringBuilder.AppendFormat("<body onload='document.forms[\"form1\"].submit()'>");
            stringBuilder.AppendFormat("<form name='form1' id='form1' method='post' action='{0}'>", (object)WebUtility.HtmlEncode(punchOutSession.BrowserFormPost));
            stringBuilder.AppendFormat("<input type='hidden' name='cxml-base64' value='{0}' />", (object)Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));
            stringBuilder.Append("</form></body></html>");

            return stringBuilder.ToString();
        }
    }
}
