// The CyberSource SOAP transaction processor of the payment gateway stand-in (see
// GatewayStandIn.cs), at /cybersource: runTransaction's requestMessage with its services
// (ccAuthService, with ccCaptureService a sale; ccCaptureService, ccCreditService, voidService and
// ccAuthReversalService on an earlier request ID; the paySubscription create, retrieve and delete
// services), answered by a replyMessage with its decision (ACCEPT or REJECT) and reason code
// (100 accepted, 203 declined, 241 unknown request ID, 242 nothing left to capture).
namespace PaymentGatewayStandIn
{
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private Reply CyberSource(string body)
        {
            var request = XElement.Parse(body).Descendants().First(o => o.Name.LocalName == "requestMessage");
            var ns = request.Elements().First().Name.Namespace;
            string Value(params string[] path) => (string)path.Aggregate(request, (current, name) => current?.Element(ns + name));
            bool Runs(string service) => (string)request.Element(ns + service)?.Attribute("run") == "true";
            var amount = decimal.Parse(Value("purchaseTotals", "grandTotalAmount") ?? "0", CultureInfo.InvariantCulture);
            var id = this.NewId();
            var reasonCode = "100";
            // The reply's root takes the request root's namespace (Mono's WCF writes and reads it with
            // none), its fields the schema's.
            var reply = new XElement(request.Name.Namespace + "replyMessage", new XElement(ns + "merchantReferenceCode", Value("merchantReferenceCode")), new XElement(ns + "requestID", id));
            var subscription = Value("recurringSubscriptionInfo", "subscriptionID");
            string Original(string service, string field)
            {
                var original = Value(service, field) ?? string.Empty;
                reasonCode = this.Transactions.ContainsKey(original) ? reasonCode : "241";
                return original;
            }

            if (Runs("ccAuthService"))
            {
                var card = Value("card", "accountNumber");
                if (card == null && subscription != null)
                {
                    this.Profiles.TryGetValue("cs/" + subscription, out card);
                }

                reasonCode = card != null && this.Approves(card) ? "100" : "203";
                if (reasonCode == "100")
                {
                    this.Transactions[id] = Runs("ccCaptureService") ? 0 : amount;
                }
            }
            else if (Runs("ccCaptureService"))
            {
                var original = Original("ccCaptureService", "authRequestID");
                reasonCode = reasonCode != "100" || this.TakeFrom(original, amount, true) && amount > 0 ? reasonCode : "242";
            }
            else if (Runs("voidService") || Runs("ccAuthReversalService"))
            {
                var original = Runs("voidService") ? Original("voidService", "voidRequestID") : Original("ccAuthReversalService", "authRequestID");
                reasonCode = reasonCode != "100" || this.Transactions[original] > 0 && this.TakeFrom(original, this.Transactions[original], true) ? reasonCode : "242";
            }
            else if (Runs("ccCreditService"))
            {
                Original("ccCreditService", "captureRequestID");
            }
            else if (Runs("paySubscriptionCreateService"))
            {
                var card = Value("card", "accountNumber") ?? string.Empty;
                this.Profiles["cs/" + id] = card + "|" + Value("card", "expirationMonth") + "|" + Value("card", "expirationYear");
                reply.Add(new XElement(ns + "paySubscriptionCreateReply", new XElement(ns + "reasonCode", "100"), new XElement(ns + "subscriptionID", id)));
            }
            else if (Runs("paySubscriptionRetrieveService"))
            {
                if (this.Profiles.TryGetValue("cs/" + subscription, out var stored))
                {
                    var card = stored.Split('|');
                    reply.Add(new XElement(
                        ns + "paySubscriptionRetrieveReply",
                        new XElement(ns + "reasonCode", "100"),
                        new XElement(ns + "subscriptionID", subscription),
                        new XElement(ns + "cardAccountNumber", card[0].Substring(0, 6) + "XXXXXX" + card[0].Substring(card[0].Length - 4)),
                        new XElement(ns + "cardExpirationMonth", card[1]),
                        new XElement(ns + "cardExpirationYear", card[2])));
                }
                else
                {
                    reasonCode = "102";
                    reply.Add(new XElement(ns + "invalidField", "c:subscriptionID"));
                }
            }
            else if (Runs("paySubscriptionDeleteService"))
            {
                if (!this.Profiles.TryRemove("cs/" + subscription, out _))
                {
                    reasonCode = "102";
                    reply.Add(new XElement(ns + "invalidField", "c:subscriptionID"));
                }
            }
            else
            {
                reasonCode = "101";
                reply.Add(new XElement(ns + "missingField", "c:service"));
            }

            reply.Element(ns + "requestID").AddAfterSelf(
                new XElement(ns + "decision", reasonCode == "100" ? "ACCEPT" : "REJECT"),
                new XElement(ns + "reasonCode", reasonCode));
            // The requestToken here is only a fixed prefix joined to the request ID. The real
            // service returns an opaque token of its own.
            reply.Add(new XElement(ns + "requestToken", "Ahj" + id));
            var answer = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", reply));
            return new Reply(200, "text/xml; charset=utf-8", answer.ToString(SaveOptions.DisableFormatting));
        }
    }
}
