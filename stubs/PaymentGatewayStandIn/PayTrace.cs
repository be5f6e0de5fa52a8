// The PayTrace JSON API of the payment gateway stand-in (see GatewayStandIn.cs): the OAuth token,
// keyed sales, authorizations and refunds, captures and voids under /v1/transactions, and stored
// customers under /v1/customer, at the root of the stand-in's address (the client joins the API's
// paths to the host).
namespace PaymentGatewayStandIn
{
    using Newtonsoft.Json.Linq;

    public partial class GatewayStandIn
    {
        private Reply PayTrace(string[] path, string body)
        {
            if (path[0] == "oauth")
            {
                // Any request gets a new token, because the body's credentials are never checked
                // and later calls never need to present it, unlike PayTrace, which rejects bad
                // credentials and requires the bearer token on each call.
                return Json(200, new JObject { ["access_token"] = System.Guid.NewGuid().ToString("N"), ["token_type"] = "Bearer", ["expires_in"] = 7200 });
            }

            var request = JObject.Parse(body);
            var action = string.Join("/", path, 1, path.Length - 1);
            switch (action)
            {
                case "transactions/sale/keyed":
                case "transactions/authorization/keyed":
                case "transactions/refund/keyed":
                    var number = (string)request["credit_card"]?["number"];
                    // Only the card number decides; the expiry and security code in the request
                    // are ignored.
                    if (!this.Approves(number))
                    {
                        return Json(400, new JObject { ["success"] = false, ["response_code"] = 102, ["status_message"] = "Your transaction was not approved.", ["approval_message"] = "DECLINE - Do not honor" });
                    }

                    var id = this.NewId();
                    this.Transactions[id] = action.Contains("refund") ? 0 : (decimal)request["amount"];
                    return Json(200, new JObject
                    {
                        ["success"] = true,
                        ["response_code"] = action.Contains("refund") ? 106 : 101,
                        ["status_message"] = action.Contains("refund") ? "Your transaction was successfully refunded." : "Your transaction was successfully approved.",
                        ["transaction_id"] = id,
                        ["approval_code"] = "TAS" + id,
                        ["approval_message"] = "APPROVAL TAS" + id,
                        ["masked_card_number"] = Masked(number)
                    });
                case "transactions/authorization/capture":
                case "transactions/void":
                    var transaction = (string)request["transaction_id"];
                    var open = this.Transactions.TryGetValue(transaction ?? string.Empty, out var held) ? held : 0;
                    if (!this.TakeFrom(transaction ?? string.Empty, request["amount"]?.Value<decimal>() ?? open, true) || open == 0)
                    {
                        return Json(400, new JObject { ["success"] = false, ["response_code"] = 1, ["status_message"] = "One or more errors has occurred.", ["errors"] = new JObject { ["58"] = new JArray("Please provide a valid Transaction ID.") } });
                    }

                    var capture = action.Contains("capture");
                    return Json(200, new JObject { ["success"] = true, ["response_code"] = capture ? 112 : 109, ["status_message"] = capture ? "Your transaction was successfully captured." : "Your transaction was successfully voided.", ["transaction_id"] = transaction });
                case "customer/create":
                    var customer = (string)request["customer_id"];
                    var card = (string)request["credit_card"]?["number"];
                    if (!this.Approves(card) || this.Profiles.ContainsKey(customer))
                    {
                        return Json(400, new JObject { ["success"] = false, ["response_code"] = 1, ["status_message"] = "One or more errors has occurred.", ["errors"] = new JObject { ["171"] = new JArray("Please provide a unique customer ID.") } });
                    }

                    this.Profiles[customer] = body;
                    return Json(200, new JObject { ["success"] = true, ["response_code"] = 160, ["status_message"] = "The customer profile for " + customer + " was successfully created.", ["customer_id"] = customer, ["masked_card_number"] = Masked(card) });
                case "customer/export":
                case "customer/delete":
                    var key = (string)request["customer_id"] ?? string.Empty;
                    if (!this.Profiles.TryGetValue(key, out var stored))
                    {
                        return Json(400, new JObject { ["success"] = false, ["response_code"] = 1, ["status_message"] = "One or more errors has occurred.", ["errors"] = new JObject { ["172"] = new JArray("Please provide a valid customer ID.") } });
                    }

                    if (action == "customer/delete")
                    {
                        this.Profiles.TryRemove(key, out _);
                        return Json(200, new JObject { ["success"] = true, ["response_code"] = 162, ["status_message"] = "The customer profile for " + key + " was successfully deleted.", ["customer_id"] = key });
                    }

                    var profile = JObject.Parse(stored);
                    var profileCard = (JObject)profile["credit_card"];
                    return Json(200, new JObject
                    {
                        ["success"] = true,
                        ["response_code"] = 1,
                        ["status_message"] = "Your request has been successfully completed.",
                        ["customers"] = new JArray(new JObject
                        {
                            ["customer_id"] = key,
                            ["credit_card"] = new JObject { ["masked_number"] = Masked((string)profileCard["number"]), ["expiration_month"] = profileCard["expiration_month"], ["expiration_year"] = profileCard["expiration_year"] },
                            ["billing_address"] = profile["billing_address"]
                        })
                    });
            }

            return new Reply(404, "text/plain", "No such path");
        }

        private static string Masked(string number) =>
            number == null || number.Length <= 4 ? number : new string('x', number.Length - 4) + number.Substring(number.Length - 4);

        private static Reply Json(int status, JToken json) => new Reply(status, "application/json", json.ToString());
    }
}
