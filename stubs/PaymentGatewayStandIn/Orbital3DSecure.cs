// Orbital's 3-D Secure service of the payment gateway stand-in (see GatewayStandIn.cs), at
// /orbital3ds/merchant/{merchant}/order/{order}/transaction/{transaction}, with basic credentials.
// PUT INITIATE_AUTHENTICATION keeps the card and correlation id and answers the card's
// authenticationStatus (the decline card's is AUTHENTICATION_NOT_SUPPORTED); PUT AUTHENTICATE_PAYER
// of an initiated transaction, with the same correlation id, answers the gatewayRecommendation
// PROCEED with a new 3DS2 authentication (token, ECI, directory server transaction id); GET answers
// its result (PENDING until the payer is authenticated, then SUCCESS). An error answers
// {"error":{"field","explanation"}}.
namespace PaymentGatewayStandIn
{
    using System;
    using System.Collections.Concurrent;
    using Newtonsoft.Json.Linq;

    public partial class GatewayStandIn
    {
        /// <summary>3-D Secure authentications: "order/transaction" to the state the calls made.</summary>
        private readonly ConcurrentDictionary<string, JObject> authentications = new ConcurrentDictionary<string, JObject>();

        private Reply Orbital3DSecure(string method, string[] segments, string body, string authorization)
        {
            Reply Error(int status, string field, string explanation) =>
                new Reply(status, "application/json", new JObject { ["result"] = "ERROR", ["error"] = new JObject { ["field"] = field, ["explanation"] = explanation } }.ToString());
            if (authorization == null || !authorization.StartsWith("Basic "))
            {
                return Error(401, "authorization", "Basic credentials are required.");
            }

            if (segments.Length != 6 || segments[0] != "merchant" || segments[2] != "order" || segments[4] != "transaction")
            {
                return Error(404, "path", "Expected merchant/{merchant}/order/{order}/transaction/{transaction}.");
            }

            var key = segments[3] + "/" + segments[5];
            this.authentications.TryGetValue(key, out var known);
            if (method == "GET")
            {
                return known == null
                    ? Error(404, "transaction", "No authentication for " + key)
                    : new Reply(200, "application/json", new JObject(known) { ["result"] = known["authentication"] == null ? "PENDING" : "SUCCESS" }.ToString());
            }

            var request = JObject.Parse(body);
            switch ((string)request["apiOperation"])
            {
                case "INITIATE_AUTHENTICATION":
                    var card = (string)request.SelectToken("sourceOfFunds.provided.card.number");
                    var status = card == DeclineCard ? "AUTHENTICATION_NOT_SUPPORTED" : "AUTHENTICATION_AVAILABLE";
                    this.authentications[key] = new JObject { ["correlationId"] = request["correlationId"], ["transaction"] = new JObject { ["authenticationStatus"] = status } };
                    return new Reply(200, "application/json", new JObject { ["result"] = "SUCCESS", ["transaction"] = new JObject { ["authenticationStatus"] = status } }.ToString());
                case "AUTHENTICATE_PAYER":
                    if (known == null || (string)known["correlationId"] != (string)request["correlationId"] || (string)known.SelectToken("transaction.authenticationStatus") != "AUTHENTICATION_AVAILABLE")
                    {
                        return Error(400, "correlationId", "No authentication was initiated for this transaction.");
                    }

                    known["authentication"] = new JObject
                    {
                        ["version"] = "3DS2",
                        ["3ds"] = new JObject { ["authenticationToken"] = Convert.ToBase64String(Guid.NewGuid().ToByteArray()), ["acsEci"] = "05" },
                        ["3ds2"] = new JObject { ["dsTransactionId"] = Guid.NewGuid().ToString() }
                    };
                    known["response"] = new JObject { ["gatewayRecommendation"] = "PROCEED" };
                    return new Reply(200, "application/json", new JObject(known) { ["result"] = "SUCCESS" }.ToString());
                default:
                    return Error(400, "apiOperation", "Unsupported operation " + request["apiOperation"]);
            }
        }
    }
}
