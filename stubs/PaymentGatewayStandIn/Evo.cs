// The Evo (PayFabric) JSON API of the payment gateway stand-in (see GatewayStandIn.cs): transactions
// under /evo/transaction/process (Book, Sale, Ship, Credit, Void) and the wallet under /evo/wallet.
namespace PaymentGatewayStandIn
{
    using System.Linq;
    using Newtonsoft.Json.Linq;

    public partial class GatewayStandIn
    {
        private Reply Evo(string method, string[] path, string body)
        {
            var action = string.Join("/", path.Take(2));
            if (action == "transaction/process")
            {
                var request = JObject.Parse(body);
                var type = (string)request["Type"];
                var amount = request["Amount"]?.Value<decimal>() ?? 0;
                var key = this.NewId();
                if (type == "Book" || type == "Sale")
                {
                    var card = (JObject)request["Card"];
                    var number = (string)card?["Account"] ?? this.EvoWalletAccount((string)card?["Id"]);
                    // Approval rests only on the global switch and the one decline number; the
                    // expiry, security code and amount in the request are never checked, unlike a
                    // real PayFabric gateway, which validates the card.
                    if (!this.Approves(number))
                    {
                        return EvoAnswer(key, "Denied", "Declined");
                    }

                    this.Transactions[key] = amount;
                    return EvoAnswer(key, "Approved", "Approved");
                }

                var reference = (string)request["ReferenceKey"] ?? string.Empty;
                var open = this.Transactions.TryGetValue(reference, out var held) ? held : 0;
                if (type == "Credit" ? !this.Transactions.ContainsKey(reference) : open == 0 || !this.TakeFrom(reference, type == "Void" ? open : amount, true))
                {
                    return EvoAnswer(key, "Failure", "Invalid ReferenceKey " + reference);
                }

                return EvoAnswer(key, "Approved", "Approved");
            }

            if (action == "wallet/create")
            {
                var card = JObject.Parse(body);
                if (!this.Approves((string)card["Account"]))
                {
                    return Json(200, new JObject { ["Result"] = "False", ["Message"] = "Invalid card" });
                }

                var id = System.Guid.NewGuid().ToString();
                this.Profiles[id] = body;
                return Json(200, new JObject { ["Result"] = id, ["Message"] = string.Empty });
            }

            var walletId = path.Length > 2 ? path[2] : string.Empty;
            if (action == "wallet/get")
            {
                if (!this.Profiles.TryGetValue(walletId, out var stored))
                {
                    return Json(200, new JArray());
                }

                var card = JObject.Parse(stored);
                card["Id"] = walletId;
                card["Account"] = Masked((string)card["Account"]);
                return Json(200, new JArray(card));
            }

            if (action == "wallet/delete")
            {
                var removed = this.Profiles.TryRemove(walletId, out _);
                return Json(200, new JObject { ["Result"] = removed ? "True" : "False", ["Message"] = removed ? string.Empty : "Wallet not found" });
            }

            return new Reply(404, "text/plain", "No such path");
        }

        private string EvoWalletAccount(string walletId) =>
            walletId != null && this.Profiles.TryGetValue(walletId, out var stored) ? (string)JObject.Parse(stored)["Account"] : null;

        private static Reply EvoAnswer(string key, string status, string message) =>
            Json(200, new JObject { ["TrxKey"] = key, ["Status"] = status, ["Message"] = message, ["AuthCode"] = status == "Approved" ? "EVO" + key : null, ["TrxDate"] = System.DateTime.UtcNow });
    }
}
