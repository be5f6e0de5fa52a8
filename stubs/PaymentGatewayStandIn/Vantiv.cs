// The Vantiv (Litle) online API of the payment gateway stand-in (see GatewayStandIn.cs), at
// /vantiv: a litleOnlineRequest with one authorization, sale, capture, credit or void, answered by
// a litleOnlineResponse holding its ...Response (response 000 approved, 110 declined, 360 no
// transaction found with that litleTxnId, 362 nothing left to capture or void).
namespace PaymentGatewayStandIn
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private static readonly XNamespace Litle = "http://www.litle.com/schema";

        private Reply Vantiv(string body)
        {
            var request = XElement.Parse(body);
            var authentication = request.Element(Litle + "authentication");
            // This stub checks only that a user is present and never reads the password, so any
            // non-empty user passes, unlike the real Litle service, which refuses credentials it
            // cannot authenticate.
            if (string.IsNullOrEmpty((string)authentication?.Element(Litle + "user")))
            {
                return LitleAnswer(new XAttribute("response", "1"), new XAttribute("message", "System Error - Call Litle & Co."));
            }

            var transaction = request.Elements().First(o => o.Name != Litle + "authentication");
            string Value(string name) => (string)transaction.Element(Litle + name);
            var amount = decimal.Parse(Value("amount") ?? "0", CultureInfo.InvariantCulture) / 100;
            var original = Value("litleTxnId") ?? string.Empty;
            var open = this.Transactions.TryGetValue(original, out var held) ? held : -1;
            var id = this.NewId() + "0000";
            string code;
            switch (transaction.Name.LocalName)
            {
                case "authorization":
                case "sale":
                    code = this.Approves((string)transaction.Element(Litle + "card")?.Element(Litle + "number")) ? "000" : "110";
                    if (code == "000")
                    {
                        this.Transactions[id] = transaction.Name.LocalName == "sale" ? 0 : amount;
                    }

                    break;
                case "capture":
                case "void":
                    code = open < 0 ? "360" : open > 0 && this.TakeFrom(original, transaction.Name.LocalName == "void" ? open : amount, true) ? "000" : "362";
                    break;
                case "credit":
                    code = open < 0 ? "360" : "000";
                    break;
                default:
                    return LitleAnswer(new XAttribute("response", "1"), new XAttribute("message", "Unknown transaction " + transaction.Name.LocalName));
            }

            var messages = new[] { "000", "Approved", "110", "Insufficient Funds", "360", "No transaction found with specified litleTxnId", "362", "Transaction Not Voided - Already Settled" };
            return LitleAnswer(
                new XAttribute("response", "0"),
                new XAttribute("message", "Valid Format"),
                new XElement(
                    Litle + transaction.Name.LocalName + "Response",
                    new XAttribute("id", (string)transaction.Attribute("id") ?? string.Empty),
                    new XAttribute("reportGroup", (string)transaction.Attribute("reportGroup") ?? string.Empty),
                    new XElement(Litle + "litleTxnId", id),
                    new XElement(Litle + "orderId", Value("orderId")),
                    new XElement(Litle + "response", code),
                    new XElement(Litle + "responseTime", DateTime.UtcNow.ToString("s")),
                    new XElement(Litle + "message", messages[Array.IndexOf(messages, code) + 1]),
                    code == "000" && Value("card") != null ? new XElement(Litle + "authCode", "VA" + id.Substring(0, 4)) : null));
        }

        private static Reply LitleAnswer(params object[] content) =>
            new Reply(200, "text/xml; charset=utf-8", new XElement(Litle + "litleOnlineResponse", new XAttribute("version", "9.14"), content).ToString(SaveOptions.DisableFormatting));
    }
}
