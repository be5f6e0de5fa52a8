// The Adyen APIs of the payment gateway stand-in (see GatewayStandIn.cs), under /adyen, with the
// x-API-key header: the Payment API's authorise, capture, cancel and refund
// (/pal/servlet/Payment/v68/...), the Recurring API's listRecurringDetails and disable
// (/pal/servlet/Recurring/v68/...) and the Checkout API's payments (/checkout/v68/payments), in
// their JSON. An approved authorisation with a recurring contract (or a payment that stores its
// method) keeps the card as the shopper's recurring detail.
namespace PaymentGatewayStandIn
{
    using System.Linq;
    using Newtonsoft.Json.Linq;

    public partial class GatewayStandIn
    {
        private Reply Adyen(string[] segments, string body, string apiKey)
        {
            // Any non-empty key is accepted here, while Adyen answers 401 for a key it does not
            // know.
            if (string.IsNullOrEmpty(apiKey))
            {
                return new Reply(401, "application/json", "{\"status\":401,\"errorCode\":\"000\",\"message\":\"HTTP Status Response - Unauthorized\",\"errorType\":\"security\"}");
            }

            var request = JObject.Parse(body);
            var operation = segments.Last();
            var id = "88" + this.NewId() + "0000000";
            // Every amount is divided by 100 here, while Adyen's minor units follow the currency,
            // so a JPY value has no decimals.
            var amount = (decimal?)(request["amount"] ?? request["modificationAmount"])?["value"] / 100 ?? 0;
            var original = (string)request["originalReference"] ?? string.Empty;
            var open = this.Transactions.TryGetValue(original, out var held) ? held : -1;
            JObject answer;
            switch (operation)
            {
                case "authorise":
                case "payments":
                    var shopper = (string)request["shopperReference"];
                    var stored = (string)request["selectedRecurringDetailReference"] ?? (string)request["paymentMethod"]?["storedPaymentMethodId"];
                    var card = stored != null
                        ? this.Profiles.TryGetValue("adyen/" + shopper + "/" + stored, out var kept) ? kept : null
                        : (string)(request["card"]?["number"] ?? request["paymentMethod"]?["number"]);
                    var approved = card != null && this.Approves(card);
                    answer = new JObject { ["pspReference"] = id, ["resultCode"] = approved ? "Authorised" : "Refused" };
                    if (!approved)
                    {
                        answer["refusalReason"] = card == null ? "Unknown recurring detail" : "Refused";
                        break;
                    }

                    // A checkout payment with no capture delay is captured at once.
                    this.Transactions[id] = operation == "payments" ? 0 : amount;
                    answer["authCode"] = "AD" + id.Substring(2, 5);
                    if (stored == null && ((string)request["recurring"]?["contract"] == "RECURRING" || (bool?)request["storePaymentMethod"] == true))
                    {
                        var reference = "RD" + id;
                        this.Profiles["adyen/" + shopper + "/" + reference] = card;
                        answer["additionalData"] = new JObject { ["recurring.recurringDetailReference"] = reference, ["recurring.shopperReference"] = shopper };
                    }

                    break;
                case "capture":
                case "cancel":
                case "refund":
                    // Modifications are settled and checked at once here, and a failure gives 422.
                    // Adyen answers with the received response and reports the outcome later in a
                    // notification.
                    if (open < 0 || operation != "refund" && !(open > 0 && this.TakeFrom(original, operation == "cancel" ? open : amount, true)))
                    {
                        return new Reply(422, "application/json", "{\"status\":422,\"errorCode\":\"167\",\"message\":\"Original pspReference required for this operation\",\"errorType\":\"validation\"}");
                    }

                    answer = new JObject { ["pspReference"] = id, ["response"] = "[" + operation + "-received]" };
                    break;
                case "listRecurringDetails":
                    var prefix = "adyen/" + (string)request["shopperReference"] + "/";
                    answer = new JObject
                    {
                        ["shopperReference"] = request["shopperReference"],
                        ["details"] = new JArray(this.Profiles.Keys.Where(o => o.StartsWith(prefix)).Select(o => new JObject
                        {
                            ["RecurringDetail"] = new JObject
                            {
                                ["recurringDetailReference"] = o.Substring(prefix.Length),
                                ["billingAddress"] = new JObject { ["city"] = "Minneapolis", ["country"] = "US", ["houseNumberOrName"] = "1", ["street"] = "Main St", ["postalCode"] = "55401", ["stateOrProvince"] = "MN" },
                                ["card"] = new JObject { ["number"] = this.Profiles[o].Substring(this.Profiles[o].Length - 4) }
                            }
                        }))
                    };
                    break;
                case "disable":
                    var key = "adyen/" + (string)request["shopperReference"] + "/" + (string)request["recurringDetailReference"];
                    if (!this.Profiles.TryRemove(key, out _))
                    {
                        return new Reply(422, "application/json", "{\"status\":422,\"errorCode\":\"800\",\"message\":\"Contract not found\",\"errorType\":\"validation\"}");
                    }

                    answer = new JObject { ["response"] = "[detail-successfully-disabled]" };
                    break;
                default:
                    return new Reply(404, "application/json", "{\"status\":404,\"message\":\"No such operation " + operation + "\"}");
            }

            return new Reply(200, "application/json", answer.ToString());
        }
    }
}
