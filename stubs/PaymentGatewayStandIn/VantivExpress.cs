// The Vantiv Express (Element Express) SOAP services of the payment gateway stand-in (see
// GatewayStandIn.cs), at /vantivexpress, both the transaction and the account (services) service:
// CreditCardAuthorization and CreditCardSale on the card, or on a stored account named by the
// PaymentAccount extended parameter; CreditCardAuthorizationCompletion, CreditCardVoid,
// CreditCardReversal and CreditCardReturn of an earlier TransactionID; PaymentAccountCreate,
// PaymentAccountQuery (the account in QueryData's Items) and PaymentAccountDelete. Each answers
// its element's "response" with ExpressResponseCode 0 (approved or done), 20 (declined) or 101
// (refused: an unknown transaction or account, or more than is open) and ExpressResponseMessage.
namespace PaymentGatewayStandIn
{
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private Reply VantivExpress(string body)
        {
            var operation = XElement.Parse(body).Descendants().First(o => o.Name.LocalName == "Body").Elements().First();
            var ns = operation.Name.Namespace;
            string Value(params string[] path) => (string)path.Aggregate(operation, (current, step) => current?.Elements().FirstOrDefault(o => o.Name.LocalName == step));
            var amount = decimal.Parse(Value("transaction", "TransactionAmount") ?? "0", CultureInfo.InvariantCulture);
            var original = Value("transaction", "TransactionID") ?? string.Empty;
            var code = "0";
            var message = "Approved";
            string transactionId = null;
            XElement account = null;
            string queryData = null;
            void Refuse(string refusal)
            {
                code = "101";
                message = refusal;
            }

            // This stub never reads the request's Credentials element, so any account ID and token
            // or none pass, unlike the real Express service, which refuses credentials it cannot
            // authenticate.
            switch (operation.Name.LocalName)
            {
                case "CreditCardAuthorization":
                case "CreditCardSale":
                    var card = Value("card", "CardNumber");
                    var stored = operation.Descendants().FirstOrDefault(o => o.Name.LocalName == "PaymentAccountID")?.Value;
                    if (stored != null)
                    {
                        card = this.Profiles.TryGetValue("vantivexpress/" + stored, out var profile) ? profile.Split('|')[0] : null;
                    }

                    transactionId = this.NewId();
                    if (!this.Approves(card))
                    {
                        code = "20";
                        message = "Declined";
                        break;
                    }

                    this.Transactions[transactionId] = operation.Name.LocalName == "CreditCardSale" ? 0 : amount;
                    break;
                case "CreditCardAuthorizationCompletion":
                    transactionId = original;
                    if (amount <= 0 || !this.TakeFrom(original, amount, true))
                    {
                        Refuse("Nothing open to complete on " + original);
                    }

                    break;
                case "CreditCardVoid":
                case "CreditCardReversal":
                    transactionId = original;
                    if (!this.Transactions.TryGetValue(original, out var open) || !this.TakeFrom(original, open, true))
                    {
                        Refuse("TransactionID not found: " + original);
                    }

                    break;
                case "CreditCardReturn":
                    transactionId = this.NewId();
                    if (!this.Transactions.ContainsKey(original))
                    {
                        Refuse("TransactionID not found: " + original);
                    }

                    break;
                case "PaymentAccountCreate":
                    var id = this.NewId();
                    this.Profiles["vantivexpress/" + id] = string.Join("|", Value("card", "CardNumber"), Value("card", "ExpirationMonth"), Value("card", "ExpirationYear"), Value("paymentAccount", "PaymentAccountReferenceNumber"));
                    account = new XElement(ns + "PaymentAccount", new XElement(ns + "PaymentAccountID", id));
                    message = "PaymentAccount created";
                    break;
                case "PaymentAccountQuery":
                case "PaymentAccountDelete":
                    var accountId = Value("paymentAccountParameters", "PaymentAccountID") ?? Value("paymentAccount", "PaymentAccountID");
                    if (!this.Profiles.TryGetValue("vantivexpress/" + accountId, out var found))
                    {
                        Refuse("PaymentAccount not found");
                        break;
                    }

                    account = new XElement(ns + "PaymentAccount", new XElement(ns + "PaymentAccountID", accountId));
                    var parts = found.Split('|');
                    if (operation.Name.LocalName == "PaymentAccountDelete")
                    {
                        this.Profiles.TryRemove("vantivexpress/" + accountId, out _);
                        message = "PaymentAccount deleted";
                        break;
                    }

                    queryData = new XElement(
                        "Items",
                        new XElement(
                            "Item",
                            new XElement("PaymentAccountID", accountId),
                            new XElement("PaymentAccountType", "CreditCard"),
                            new XElement("TruncatedCardNumber", "xxxx" + parts[0].Substring(parts[0].Length - 4)),
                            new XElement("ExpirationMonth", parts[1]),
                            new XElement("ExpirationYear", parts[2]),
                            new XElement("PaymentAccountReferenceNumber", parts[3]),
                            new XElement("PaymentBrand", parts[0].StartsWith("4") ? "Visa" : "Other"))).ToString(SaveOptions.DisableFormatting);
                    message = "Success";
                    break;
                default:
                    return new Reply(500, "text/plain", "No such operation: " + operation.Name.LocalName);
            }

            // The answer's elements in the order the response types give them.
            var response = new XElement(
                ns + "response",
                new XElement(ns + "ExpressResponseCode", code),
                new XElement(ns + "ExpressResponseMessage", message));
            if (transactionId != null)
            {
                response.Add(new XElement(ns + "Transaction", new XElement(ns + "TransactionID", transactionId), new XElement(ns + "ApprovalNumber", code == "0" ? "A" + transactionId : null)));
            }

            if (account != null || queryData != null)
            {
                response.Add(new XElement(ns + "ServicesID", this.NewId()), account, queryData == null ? null : new XElement(ns + "QueryData", queryData));
            }

            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", new XElement(ns + (operation.Name.LocalName + "Response"), response)));
            return new Reply(200, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }
    }
}
