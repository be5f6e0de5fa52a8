// The Paystand JSON API of the payment gateway stand-in (see GatewayStandIn.cs), under /paystand:
// the OAuth token, payments on a card token (/payments/secure) and their refunds
// (/payments/{id}/refunds).
namespace PaymentGatewayStandIn
{
    using Newtonsoft.Json.Linq;

    public partial class GatewayStandIn
    {
        private Reply Paystand(string[] path, string body)
        {
            var request = string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body);
            var action = string.Join("/", path);
            if (action == "oauth/token")
            {
                // This stub hands out a fresh random token without reading the request body, so
                // any client credentials or none get a token, unlike a real OAuth token endpoint,
                // which refuses credentials it does not know.
                return Json(200, new JObject { ["access_token"] = System.Guid.NewGuid().ToString("N"), ["token_type"] = "Bearer", ["expires_in"] = 3600 });
            }

            var amount = request["amount"]?.Value<decimal>() ?? 0;
            if (action == "payments/secure")
            {
                var token = (string)request["tokenId"];
                if (!this.Approves(token))
                {
                    return PaystandError(402, "Payment declined", "The card was declined by the issuer.");
                }

                var id = this.NewId();
                this.Transactions[id] = amount;
                return Json(200, new JObject { ["id"] = id, ["object"] = "payment", ["amount"] = amount, ["currency"] = request["currency"], ["status"] = "posted", ["tokenId"] = token, ["payerId"] = "payer" + id });
            }

            if (path.Length == 3 && path[0] == "payments" && path[2] == "refunds")
            {
                if (!this.TakeFrom(path[1], amount, false))
                {
                    return PaystandError(400, "Invalid refund", "The payment " + path[1] + " does not hold " + amount + ".");
                }

                return Json(200, new JObject { ["id"] = this.NewId(), ["object"] = "refund", ["amount"] = amount, ["paymentId"] = path[1], ["status"] = "processing" });
            }

            return new Reply(404, "text/plain", "No such path");
        }

        private static Reply PaystandError(int status, string description, string explanation) =>
            Json(status, new JObject { ["error"] = new JObject { ["description"] = description, ["details"] = new JObject { ["description"] = description + ":", ["explanation"] = explanation } } });
    }
}
