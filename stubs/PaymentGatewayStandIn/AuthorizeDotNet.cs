// The Authorize.Net XML API of the payment gateway stand-in (see GatewayStandIn.cs), at
// /authorizedotnet: createTransactionRequest (authOnly, authCapture, priorAuthCapture, void and
// refund transactions, by card or by stored payment profile) and the customer profile requests
// (create, get, add a payment profile or a shipping address, delete a payment profile), answered
// in the API's XML with its result codes (I00001 / E00027 declined / E00040 not found).
namespace PaymentGatewayStandIn
{
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private static readonly XNamespace Anet = "AnetApi/xml/v1/schema/AnetApiSchema.xsd";

        private Reply AuthorizeDotNet(string body)
        {
            var request = XElement.Parse(body);
            string Value(XElement element, params string[] path) =>
                (string)path.Aggregate(element, (current, name) => current?.Element(Anet + name));
            var name = request.Name.LocalName.Replace("Request", "Response");
            // Any non-empty name and transaction key pass here, while Authorize.Net answers E00007
            // for credentials it does not know.
            if (string.IsNullOrEmpty(Value(request, "merchantAuthentication", "name")) || string.IsNullOrEmpty(Value(request, "merchantAuthentication", "transactionKey")))
            {
                return AnetAnswer(name, "E00007", "User authentication failed due to invalid authentication values.");
            }

            var profileId = Value(request, "customerProfileId");
            switch (request.Name.LocalName)
            {
                case "createTransactionRequest":
                    return this.AuthorizeDotNetTransaction(request.Element(Anet + "transactionRequest"));
                case "createCustomerProfileRequest":
                    var newProfileId = this.NewId();
                    this.Profiles[newProfileId] = Value(request, "profile", "merchantCustomerId");
                    return AnetAnswer(name, null, null, new XElement(Anet + "customerProfileId", newProfileId));
                case "getCustomerProfileRequest":
                    if (profileId == null || !this.Profiles.ContainsKey(profileId))
                    {
                        return AnetAnswer(name, "E00040", "The record cannot be found.");
                    }

                    var paymentProfiles = this.Profiles.Where(o => o.Key.StartsWith(profileId + "/")).Select(o => new XElement(
                        Anet + "paymentProfiles",
                        new XElement(Anet + "customerPaymentProfileId", o.Key.Substring(profileId.Length + 1)),
                        new XElement(Anet + "payment", new XElement(Anet + "creditCard", new XElement(Anet + "cardNumber", "XXXX" + o.Value.Substring(o.Value.Length - 4)), new XElement(Anet + "expirationDate", "XXXX")))));
                    return AnetAnswer(name, null, null, new XElement(Anet + "profile", new XElement(Anet + "merchantCustomerId", this.Profiles[profileId]), new XElement(Anet + "customerProfileId", profileId), paymentProfiles));
                case "createCustomerPaymentProfileRequest":
                case "createCustomerShippingAddressRequest":
                    if (profileId == null || !this.Profiles.ContainsKey(profileId))
                    {
                        return AnetAnswer(name, "E00040", "The record cannot be found.");
                    }

                    var id = this.NewId();
                    if (name == "createCustomerShippingAddressResponse")
                    {
                        return AnetAnswer(name, null, null, new XElement(Anet + "customerProfileId", profileId), new XElement(Anet + "customerAddressId", id));
                    }

                    var cardNumber = Value(request, "paymentProfile", "payment", "creditCard", "cardNumber");
                    if (string.IsNullOrEmpty(cardNumber) || cardNumber.Length < 13)
                    {
                        return AnetAnswer(name, "E00015", "The field length is invalid for Card Number.");
                    }

                    this.Profiles[profileId + "/" + id] = cardNumber;
                    return AnetAnswer(name, null, null, new XElement(Anet + "customerProfileId", profileId), new XElement(Anet + "customerPaymentProfileId", id));
                case "deleteCustomerPaymentProfileRequest":
                    return this.Profiles.TryRemove(profileId + "/" + Value(request, "customerPaymentProfileId"), out _)
                        ? AnetAnswer(name, null, null)
                        : AnetAnswer(name, "E00040", "The record cannot be found.");
            }

            return AnetAnswer(name, "E00003", "Unknown request " + request.Name.LocalName);
        }

        private Reply AuthorizeDotNetTransaction(XElement transaction)
        {
            string Value(params string[] path) => (string)path.Aggregate(transaction, (current, name) => current?.Element(Anet + name));
            var amount = decimal.Parse(Value("amount") ?? "0", CultureInfo.InvariantCulture);
            var original = Value("refTransId") ?? string.Empty;
            var open = this.Transactions.TryGetValue(original, out var held) ? held : 0;
            var id = this.NewId();
            bool done;
            switch (Value("transactionType"))
            {
                case "authOnlyTransaction":
                case "authCaptureTransaction":
                    var card = Value("payment", "creditCard", "cardNumber");
                    if (card == null)
                    {
                        this.Profiles.TryGetValue(Value("profile", "customerProfileId") + "/" + Value("profile", "paymentProfile", "paymentProfileId"), out card);
                    }

                    done = card != null && this.Approves(card);
                    if (done)
                    {
                        // Both transaction types leave the full amount open for a later capture or
                        // void. Authorize.Net instead settles an authCapture by itself and allows
                        // priorAuthCapture only after authOnly.
                        this.Transactions[id] = amount;
                    }

                    break;
                case "priorAuthCaptureTransaction":
                    done = open > 0 && this.TakeFrom(original, amount, true);
                    break;
                case "voidTransaction":
                    done = open > 0 && this.TakeFrom(original, open, true);
                    break;
                case "refundTransaction":
                    // A refund checks only that the reference is known and takes no amount off.
                    // Authorize.Net refunds only settled transactions, up to their amount.
                    done = this.Transactions.ContainsKey(original);
                    break;
                default:
                    done = false;
                    break;
            }

            var response = new XElement(
                Anet + "transactionResponse",
                new XElement(Anet + "responseCode", done ? "1" : "2"),
                new XElement(Anet + "authCode", done ? "AN" + id : string.Empty),
                new XElement(Anet + "transId", done ? id : "0"));
            response.Add(done
                ? new XElement(Anet + "messages", new XElement(Anet + "message", new XElement(Anet + "code", "1"), new XElement(Anet + "description", "This transaction has been approved.")))
                : new XElement(Anet + "errors", new XElement(Anet + "error", new XElement(Anet + "errorCode", "2"), new XElement(Anet + "errorText", "This transaction has been declined."))));
            return done
                ? AnetAnswer("createTransactionResponse", null, null, response)
                : AnetAnswer("createTransactionResponse", "E00027", "The transaction was unsuccessful.", response);
        }

        /// <summary>An answer, with result code Ok when no error code is given.</summary>
        private static Reply AnetAnswer(string name, string errorCode, string errorText, params XElement[] content)
        {
            var answer = new XElement(
                Anet + name,
                new XElement(
                    Anet + "messages",
                    new XElement(Anet + "resultCode", errorCode == null ? "Ok" : "Error"),
                    new XElement(Anet + "message", new XElement(Anet + "code", errorCode ?? "I00001"), new XElement(Anet + "text", errorText ?? "Successful."))),
                content);
            return new Reply(200, "text/xml; charset=utf-8", answer.ToString(SaveOptions.DisableFormatting));
        }
    }
}
