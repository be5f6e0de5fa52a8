// PayPal Express of the payment gateway stand-in (see GatewayStandIn.cs). The API's SOAP at /paypal:
// SetExpressCheckout keeps the checkout (its return address and order total) under a new token;
// DoExpressCheckoutPayment pays a token that the buyer approved, with the payer id that the approval
// gave, for at most its total, once. Both refuse a request without the API credentials. Errors come
// as the answer's Errors (ErrorCode, ShortMessage, LongMessage). PayPal's own pages (billing, not
// rebuilt): GET /paypal/cgi-bin/webscr?cmd=_express-checkout&token=... stands for the buyer's
// approval and redirects to the checkout's return address with the token and a new PayerID.
namespace PaymentGatewayStandIn
{
    using System.Collections.Concurrent;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private static readonly XNamespace PayPalApiNs = "urn:ebay:api:PayPalAPI";

        private static readonly XNamespace PayPalBaseNs = "urn:ebay:apis:eBLBaseComponents";

        /// <summary>PayPal's checkouts: token to the checkout.</summary>
        private readonly ConcurrentDictionary<string, PayPalCheckout> payPalCheckouts = new ConcurrentDictionary<string, PayPalCheckout>();

        private Reply PayPal(string method, string query, string body)
        {
            if (method == "GET")
            {
                // The buyer is approved at once, with no login or review page, unlike PayPal,
                // which shows its own pages before redirecting back.
                var token = query.TrimStart('?').Split('&').Where(o => o.StartsWith("token=")).Select(o => System.Uri.UnescapeDataString(o.Substring(6))).FirstOrDefault() ?? string.Empty;
                if (!this.payPalCheckouts.TryGetValue(token, out var approved))
                {
                    return new Reply(404, "text/plain", "This checkout has expired.");
                }

                approved.PayerId = approved.PayerId ?? "PAYER" + this.NewId();
                var location = approved.ReturnUrl + (approved.ReturnUrl.Contains("?") ? "&" : "?") + "token=" + token + "&PayerID=" + approved.PayerId;
                return new Reply(302, "text/plain", "Approved: " + location) { Location = location };
            }

            var envelope = XElement.Parse(body);
            var operation = envelope.Descendants().First(o => o.Name.LocalName == "Body").Elements().First();
            var credentials = envelope.Descendants(PayPalBaseNs + "Credentials").FirstOrDefault();
            string Value(string name) => (string)operation.Descendants(PayPalBaseNs + name).FirstOrDefault();
            decimal Total() => decimal.Parse(Value("OrderTotal") ?? "0", CultureInfo.InvariantCulture);
            var name = operation.Name.LocalName.Replace("Req", string.Empty);
            var answer = new XElement(PayPalApiNs + (name + "Response"));
            void Refuse(string code, string shortMessage, string longMessage) => answer.Add(
                new XElement(PayPalBaseNs + "Ack", "Failure"),
                new XElement(PayPalBaseNs + "Errors", new XElement(PayPalBaseNs + "ShortMessage", shortMessage), new XElement(PayPalBaseNs + "LongMessage", longMessage), new XElement(PayPalBaseNs + "ErrorCode", code)));

            // Only Username and Signature must be non-empty, and their values are never compared
            // with an account; PayPal also requires the Password and rejects credentials that do
            // not match.
            if (string.IsNullOrEmpty((string)credentials?.Element(PayPalBaseNs + "Username")) || string.IsNullOrEmpty((string)credentials.Element(PayPalBaseNs + "Signature")))
            {
                Refuse("10002", "Security error", "Security header is not valid");
            }
            else if (name == "SetExpressCheckout")
            {
                var token = "EC-" + this.NewId();
                // A token kept here never expires, unlike PayPal's checkout tokens, which do.
                this.payPalCheckouts[token] = new PayPalCheckout { ReturnUrl = Value("ReturnURL"), Total = Total() };
                answer.Add(new XElement(PayPalBaseNs + "Ack", "Success"), new XElement(PayPalBaseNs + "Token", token));
            }
            else if (name == "DoExpressCheckoutPayment")
            {
                var token = Value("Token") ?? string.Empty;
                if (!this.payPalCheckouts.TryGetValue(token, out var checkout) || checkout.Paid)
                {
                    Refuse("10410", "Invalid token", "The token is unknown or already paid.");
                }
                else if (checkout.PayerId == null || checkout.PayerId != Value("PayerID"))
                {
                    Refuse("10406", "Transaction refused because of an invalid argument", "The PayerID is not the one that approved this checkout.");
                }
                else if (Total() > checkout.Total)
                {
                    Refuse("10413", "Transaction refused because of an invalid argument", "The total is more than the buyer approved.");
                }
                else if (!this.Approving)
                {
                    // The decline depends only on the global switch, not on the buyer's funding
                    // source.
                    Refuse("10417", "Transaction cannot complete.", "The payer's funding source was declined.");
                }
                else
                {
                    checkout.Paid = true;
                    var id = this.NewId();
                    this.Transactions[id] = Total();
                    answer.Add(
                        new XElement(PayPalBaseNs + "Ack", "Success"),
                        new XElement(PayPalBaseNs + "DoExpressCheckoutPaymentResponseDetails", new XElement(PayPalBaseNs + "Token", token), new XElement(PayPalBaseNs + "PaymentInfo", new XElement(PayPalBaseNs + "TransactionID", id), new XElement(PayPalBaseNs + "PaymentType", Value("PaymentAction")))));
                }
            }
            else
            {
                Refuse("10004", "Unsupported operation", name);
            }

            var reply = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer));
            return new Reply(200, "text/xml; charset=utf-8", reply.ToString(SaveOptions.DisableFormatting));
        }

        private class PayPalCheckout
        {
            public string ReturnUrl { get; set; }

            public decimal Total { get; set; }

            public string PayerId { get; set; }

            public bool Paid { get; set; }
        }
    }
}
