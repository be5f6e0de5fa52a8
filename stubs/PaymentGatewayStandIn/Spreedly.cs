// The Spreedly API of the payment gateway stand-in (see GatewayStandIn.cs), under /spreedly, with
// basic authentication: purchase, authorize, verify and store on a gateway
// (/gateways/{token}/{action}.json), capture, void and credit on an earlier transaction
// (/transactions/{token}/{action}.json) and retain on a payment method
// (/payment_methods/{token}/retain.json), each answered as {"transaction": {...}}. The payment
// method token stands for the card: the decline card's token is declined.
namespace PaymentGatewayStandIn
{
    using System.Linq;
    using Newtonsoft.Json.Linq;

    public partial class GatewayStandIn
    {
        private Reply Spreedly(string[] segments, string body, string authorization)
        {
            // This stub checks only that the header starts with "Basic ", so any environment key
            // and access secret pass, unlike Spreedly, which answers 401 to credentials it cannot
            // authenticate.
            if (string.IsNullOrEmpty(authorization) || !authorization.StartsWith("Basic "))
            {
                return new Reply(401, "application/json", "{\"errors\":[{\"key\":\"errors.unauthorized\",\"message\":\"Unable to authenticate using the given environment_key and access_token.\"}]}");
            }

            var request = string.IsNullOrEmpty(body) ? new JObject() : (JObject)JObject.Parse(body)["transaction"] ?? new JObject();
            var action = segments.Last().Replace(".json", string.Empty);
            var paymentMethod = (string)request["payment_method_token"] ?? (segments[0] == "payment_methods" ? segments[1] : null);
            var amount = ((decimal?)request["amount"] ?? 0) / 100;
            var id = "ST" + this.NewId();
            var answer = new JObject { ["token"] = id, ["transaction_type"] = char.ToUpper(action[0]) + action.Substring(1), ["gateway_transaction_id"] = "G" + id.Substring(2) };
            bool succeeded;
            switch (segments[0] == "transactions" ? "on-" + action : action)
            {
                case "purchase":
                case "authorize":
                case "verify":
                    succeeded = paymentMethod != null && this.Approves(paymentMethod);
                    if (succeeded && action != "verify")
                    {
                        this.Transactions[id] = action == "purchase" ? 0 : amount;
                    }

                    break;
                case "on-capture":
                case "on-void":
                    var original = segments[1];
                    var open = this.Transactions.TryGetValue(original, out var held) ? held : 0;
                    succeeded = open > 0 && this.TakeFrom(original, action == "void" || amount == 0 ? open : amount, true);
                    break;
                case "on-credit":
                    succeeded = this.Transactions.ContainsKey(segments[1]);
                    break;
                case "store":
                case "retain":
                    succeeded = paymentMethod != null;
                    if (succeeded)
                    {
                        this.Profiles["spreedly/" + paymentMethod] = paymentMethod;
                        answer["payment_method"] = new JObject { ["token"] = paymentMethod, ["storage_state"] = "retained", ["third_party_token"] = "TP" + id.Substring(2) };
                    }

                    break;
                default:
                    return new Reply(404, "application/json", "{\"errors\":[{\"key\":\"errors.not_found\",\"message\":\"Unable to find the specified action.\"}]}");
            }

            answer["succeeded"] = succeeded;
            answer["state"] = succeeded ? "succeeded" : "gateway_processing_failed";
            answer["message"] = succeeded ? "Succeeded!" : paymentMethod == null ? "There is no payment method" : "Unable to process the " + action + " transaction.";
            return new Reply(succeeded ? 200 : 422, "application/json", new JObject { ["transaction"] = answer }.ToString());
        }
    }
}
