// The Bambora REST API of the payment gateway stand-in (see GatewayStandIn.cs): payments,
// completions, voids and returns under /bambora/v1/payments, and stored cards under
// /bambora/v1/profiles, in that API's JSON.
namespace PaymentGatewayStandIn
{
    using Newtonsoft.Json.Linq;

    public partial class GatewayStandIn
    {
        private Reply Bambora(string method, string[] path, string body)
        {
            var request = string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body);
            if (path.Length >= 2 && path[1] == "profiles")
            {
                return this.BamboraProfile(method, path, request);
            }

            var amount = Value(request, "amount")?.Value<decimal>() ?? 0;
            if (path.Length == 2 && path[1] == "payments")
            {
                var card = Value(request, "card");
                var number = card != null ? (string)Value((JObject)card, "number") : this.ProfileCard((string)Value((JObject)Value(request, "payment_profile"), "customer_code"));
                if (!this.Approves(number))
                {
                    return BamboraError(402, 7, 1, "DECLINE");
                }

                var complete = card == null || Value((JObject)card, "complete")?.Value<bool>() != false;
                var id = this.NewId();
                this.Transactions[id] = amount;
                return BamboraPayment(id, complete ? "P" : "PA", amount, request);
            }

            if (path.Length == 4 && path[1] == "payments")
            {
                var id = path[2];
                var open = this.Transactions.TryGetValue(id, out var held) ? held : 0;
                var type = path[3] == "completions" ? "PAC" : path[3] == "returns" ? "R" : "VP";
                var take = type == "VP" ? open : amount;
                if (!this.TakeFrom(id, take, type != "R"))
                {
                    return BamboraError(400, 194, 3, "Invalid transaction id or amount: " + id);
                }

                var newId = this.NewId();
                if (type == "PAC")
                {
                    // The captured amount can be returned against the completion.
                    this.Transactions[newId] = take;
                }

                return BamboraPayment(newId, type, take, request);
            }

            return new Reply(404, "text/plain", "No such path");
        }

        private Reply BamboraProfile(string method, string[] path, JObject request)
        {
            if (method == "POST" && path.Length == 2)
            {
                var cardNumber = (string)Value((JObject)Value(request, "card") ?? new JObject(), "number");
                if (!this.Approves(cardNumber))
                {
                    return BamboraJson(402, new JObject { ["code"] = 7, ["category"] = 1, ["message"] = "DECLINE", ["details"] = new JArray() });
                }

                var code = System.Guid.NewGuid().ToString("N");
                this.Profiles[code] = request.ToString();
                return BamboraJson(200, new JObject { ["code"] = 1, ["message"] = "Operation Successful", ["customer_code"] = code, ["details"] = new JArray() });
            }

            var id = path.Length > 2 ? path[2] : string.Empty;
            if (!this.Profiles.TryGetValue(id, out var stored))
            {
                return BamboraJson(404, new JObject { ["code"] = 19, ["category"] = 3, ["message"] = "Customer code does not exist", ["details"] = new JArray() });
            }

            if (method == "DELETE")
            {
                this.Profiles.TryRemove(id, out _);
                return BamboraJson(200, new JObject { ["code"] = 1, ["message"] = "Operation Successful", ["customer_code"] = id, ["details"] = new JArray() });
            }

            // Any method other than POST on the collection and DELETE, PUT included, only reads
            // the stored profile back in this stub. The real API updates the profile on PUT.
            var profile = JObject.Parse(stored);
            var card = (JObject)Value(profile, "card");
            var number = (string)Value(card, "number");
            // Any card number that starts with neither 4 nor 5 is reported here as card_type AM.
            // The real API reports the card's own brand.
            return BamboraJson(200, new JObject
            {
                ["code"] = 1,
                ["message"] = "Operation Successful",
                ["customer_code"] = id,
                ["status"] = "A",
                ["card"] = new JObject
                {
                    ["name"] = Value(card, "name"),
                    ["number"] = number.Length > 4 ? new string('X', number.Length - 4) + number.Substring(number.Length - 4) : number,
                    ["expiry_month"] = Value(card, "expiry_month"),
                    ["expiry_year"] = Value(card, "expiry_year"),
                    ["card_type"] = number.StartsWith("4") ? "VI" : number.StartsWith("5") ? "MC" : "AM"
                },
                ["billing"] = Value(profile, "billing"),
                ["details"] = new JArray()
            });
        }

        private string ProfileCard(string code) =>
            code != null && this.Profiles.TryGetValue(code, out var stored) ? (string)Value((JObject)Value(JObject.Parse(stored), "card"), "number") : null;

        private static JToken Value(JObject json, string name) =>
            json?.GetValue(name, System.StringComparison.OrdinalIgnoreCase) is JToken token && token.Type != JTokenType.Null ? token : null;

        /// <summary>
        /// Here approved is always 1 and auth_code is always TEST plus the transaction id. The real
        /// API returns the issuer's own authorization code.
        /// </summary>
        private static Reply BamboraPayment(string id, string type, decimal amount, JObject request) =>
            BamboraJson(200, new JObject
            {
                ["id"] = id,
                ["approved"] = 1,
                ["message_id"] = 1,
                ["message"] = "Approved",
                ["auth_code"] = "TEST" + id,
                ["created"] = System.DateTime.UtcNow.ToString("s"),
                ["order_number"] = Value(request, "order_number") ?? id,
                ["type"] = type,
                ["amount"] = amount,
                ["payment_method"] = "CC"
            });

        private static Reply BamboraError(int status, int code, int category, string message) =>
            BamboraJson(status, new JObject { ["code"] = code, ["category"] = category, ["message"] = message, ["reference"] = string.Empty, ["details"] = new JArray() });

        private static Reply BamboraJson(int status, JObject json) => new Reply(status, "application/json", json.ToString());
    }
}
