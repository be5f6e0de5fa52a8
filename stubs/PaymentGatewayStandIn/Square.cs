// The Square JSON API of the payment gateway stand-in (see GatewayStandIn.cs), under /square/v2:
// payments (created approved, or completed when autocomplete), their completion, cancellation and
// refunds, customers and the cards stored on them.
namespace PaymentGatewayStandIn
{
    using System.Collections.Concurrent;
    using Newtonsoft.Json.Linq;

    public partial class GatewayStandIn
    {
        private readonly ConcurrentDictionary<string, string> squareStatuses = new ConcurrentDictionary<string, string>();

        private readonly ConcurrentDictionary<string, JObject> squareCustomers = new ConcurrentDictionary<string, JObject>();

        private Reply Square(string method, string[] path, string body)
        {
            var request = string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body);
            var amount = (request["amount_money"]?["amount"]?.Value<decimal>() ?? 0) / 100;
            var resource = path.Length > 1 ? path[1] : string.Empty;
            var id = path.Length > 2 ? path[2] : null;
            var action = path.Length > 3 ? path[3] : null;
            if (resource == "payments" && id == null)
            {
                var source = (string)request["source_id"];
                var number = this.Profiles.TryGetValue(source ?? string.Empty, out var stored) ? (string)JObject.Parse(stored)["source_id"] : source;
                if (!this.Approves(number))
                {
                    return SquareErrors(400, "PAYMENT_METHOD_ERROR", "GENERIC_DECLINE", "Authorization error: 'GENERIC_DECLINE'");
                }

                var paymentId = System.Guid.NewGuid().ToString("N");
                this.Transactions[paymentId] = amount;
                this.squareStatuses[paymentId] = request["autocomplete"]?.Value<bool>() == true ? "COMPLETED" : "APPROVED";
                return SquarePayment(paymentId);
            }

            if (resource == "payments")
            {
                var status = this.squareStatuses.TryGetValue(id, out var current) ? current : null;
                var next = action == "complete" ? "COMPLETED" : "CANCELED";
                if (status != "APPROVED")
                {
                    return SquareErrors(400, "INVALID_REQUEST_ERROR", "BAD_REQUEST", status == null ? "Payment " + id + " not found." : "Payment " + id + " is " + status + ".");
                }

                this.squareStatuses[id] = next;
                if (next == "CANCELED")
                {
                    this.Transactions[id] = 0;
                }

                return SquarePayment(id);
            }

            if (resource == "refunds")
            {
                var paymentId = (string)request["payment_id"] ?? string.Empty;
                if (!this.squareStatuses.TryGetValue(paymentId, out var status) || status != "COMPLETED" || !this.TakeFrom(paymentId, amount, false))
                {
                    return SquareErrors(400, "INVALID_REQUEST_ERROR", "REFUND_AMOUNT_INVALID", "The payment " + paymentId + " cannot be refunded " + amount + ".");
                }

                return Json(200, new JObject { ["refund"] = new JObject { ["id"] = System.Guid.NewGuid().ToString("N"), ["status"] = "PENDING", ["payment_id"] = paymentId, ["amount_money"] = request["amount_money"] } });
            }

            if (resource == "customers")
            {
                var customerId = System.Guid.NewGuid().ToString("N");
                this.squareCustomers[customerId] = request;
                return Json(200, new JObject { ["customer"] = new JObject { ["id"] = customerId, ["given_name"] = request["given_name"], ["family_name"] = request["family_name"] } });
            }

            if (resource == "cards" && id == null)
            {
                var source = (string)request["source_id"];
                var customerId = (string)request["card"]?["customer_id"] ?? string.Empty;
                if (!this.squareCustomers.TryGetValue(customerId, out var customer))
                {
                    return SquareErrors(404, "INVALID_REQUEST_ERROR", "NOT_FOUND", "Customer " + customerId + " not found.");
                }

                if (!this.Approves(source))
                {
                    return SquareErrors(400, "PAYMENT_METHOD_ERROR", "GENERIC_DECLINE", "Card verification failed.");
                }

                var cardId = "ccof:" + System.Guid.NewGuid().ToString("N");
                var card = new JObject
                {
                    ["id"] = cardId,
                    ["customer_id"] = customerId,
                    ["card_brand"] = source.StartsWith("4") ? "VISA" : source.StartsWith("5") ? "MASTERCARD" : "OTHER_BRAND",
                    ["last_4"] = source.Length > 4 ? source.Substring(source.Length - 4) : source,
                    ["billing_address"] = customer["address"],
                    ["enabled"] = true
                };
                this.Profiles[cardId] = new JObject { ["source_id"] = source, ["card"] = card }.ToString();
                return Json(200, new JObject { ["card"] = card });
            }

            if (resource == "cards")
            {
                if (!this.Profiles.TryGetValue(id, out var stored) || (action == "disable" && !(bool)JObject.Parse(stored)["card"]["enabled"]))
                {
                    return SquareErrors(404, "INVALID_REQUEST_ERROR", "NOT_FOUND", "Card " + id + " not found.");
                }

                var profile = JObject.Parse(stored);
                if (action == "disable")
                {
                    profile["card"]["enabled"] = false;
                    this.Profiles[id] = profile.ToString();
                }

                return Json(200, new JObject { ["card"] = profile["card"] });
            }

            return new Reply(404, "text/plain", "No such path");
        }

        /// <summary>
        /// The currency here is always "USD", whatever currency the request's amount_money gave,
        /// unlike Square, which reports the payment in its own currency.
        /// </summary>
        private Reply SquarePayment(string id) =>
            Json(200, new JObject { ["payment"] = new JObject { ["id"] = id, ["status"] = this.squareStatuses[id], ["amount_money"] = new JObject { ["amount"] = (long)(this.Transactions[id] * 100), ["currency"] = "USD" } } });

        private static Reply SquareErrors(int status, string category, string code, string detail) =>
            Json(status, new JObject { ["errors"] = new JArray(new JObject { ["category"] = category, ["code"] = code, ["detail"] = detail }) });
    }
}
