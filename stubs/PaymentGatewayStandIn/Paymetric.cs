// The Paymetric XiPay SOAP service of the payment gateway stand-in (see GatewayStandIn.cs): one
// address, /paymetric, taking SoapOp with its packets and answering SoapOpResponse with the same
// packets, each given its StatusCode (negative when declined or refused), Message,
// AuthorizationCode and TransactionID. Operations: 1 authorization (a negative amount is a credit
// of TransactionID), 16 sale, 17 capture, 10 void.
namespace PaymentGatewayStandIn
{
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Reads no merchant credentials from the request or its envelope, so every caller is
        /// served, unlike the real XiPay service, which authenticates the caller before it
        /// processes any packet.
        /// </summary>
        private Reply Paymetric(string body)
        {
            var packetsIn = XElement.Parse(body).Descendants().First(o => o.Name.LocalName == "pPacketsIn");
            var ns = packetsIn.Name.Namespace;
            foreach (var header in packetsIn.Descendants(ns + "ITransactionHeader"))
            {
                string Field(string name) => (string)header.Element(ns + name);
                var amount = decimal.Parse(Field("Amount") ?? "0", CultureInfo.InvariantCulture);
                var reference = Field("TransactionID") ?? string.Empty;
                var id = this.NewId();
                bool done;
                switch (Field("PacketOperation"))
                {
                    case "1" when amount < 0:
                        done = this.Transactions.ContainsKey(reference);
                        break;
                    case "1":
                    case "16":
                        done = this.Approves(Field("CardNumber"));
                        if (done)
                        {
                            this.Transactions[id] = amount;
                        }

                        break;
                    case "17":
                    case "10":
                        var open = this.Transactions.TryGetValue(reference, out var held) ? held : 0;
                        done = open > 0 && this.TakeFrom(reference, Field("PacketOperation") == "10" ? open : amount, true);
                        id = reference;
                        break;
                    default:
                        done = false;
                        break;
                }

                header.Element(ns + "StatusCode").Value = done ? "0" : "-100";
                header.Element(ns + "AuthorizationDate").AddBeforeSelf(new XElement(ns + "AuthorizationCode", done ? "PM" + id : null));
                header.Element(ns + "ModifiedStatus").AddBeforeSelf(new XElement(ns + "Message", done ? "Approved" : "Declined"));
                header.Element(ns + "TransactionID")?.Remove();
                header.Element(ns + "StatusCode").AddAfterSelf(new XElement(ns + "TransactionID", id));
            }

            var answer = new XElement(
                Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(Soap + "Body", new XElement(ns + "SoapOpResponse", new XElement(ns + "SoapOpResult", packetsIn.Attributes(), packetsIn.Elements()))));
            return new Reply(200, "text/xml; charset=utf-8", answer.ToString(SaveOptions.DisableFormatting));
        }
    }
}
