// The Orbital (Paymentech) SOAP gateway of the payment gateway stand-in (see GatewayStandIn.cs), at
// /orbital: NewOrder (transType A an authorization, AC a sale, R a refund of txRefNum; a stored
// card by useCustomerRefNum), MarkForCapture and Reversal of an earlier txRefNum, and the profile
// operations ProfileAdd, ProfileFetch and ProfileDelete. Each answers its element under "return"
// with procStatus 0 (done; respCode 00 approved, 05 declined) or a non-zero procStatus with its
// message, its required fields in the schema's order.
namespace PaymentGatewayStandIn
{
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private static readonly XNamespace OrbitalNs = "urn:ws.paymentech.net/PaymentechGateway";

        // The answers' required fields, in the order the schema gives them.
        private static readonly string[] NewOrderFields = "version industryType transType bin merchantID terminalID cardBrand orderID txRefNum txRefIdx respDateTime procStatus approvalStatus respCode avsRespCode cvvRespCode authorizationCode mcRecurringAdvCode visaVbVRespCode procStatusMessage respCodeMessage hostRespCode hostAVSRespCode hostCVVRespCode retryTrace retryAttempCount lastRetryDate customerRefNum customerName profileProcStatus profileProcStatusMsg".Split(' ');

        private static readonly string[] MarkForCaptureFields = "bin merchantID terminalID orderID txRefNum txRefIdx splitTxRefIdx amount respDateTime procStatus procStatusMessage retryTrace retryAttempCount lastRetryDate".Split(' ');

        private static readonly string[] ReversalFields = "outstandingAmt bin merchantID terminalID orderID txRefNum txRefIdx respDateTime procStatus procStatusMessage retryTrace retryAttempCount lastRetryDate respCode".Split(' ');

        private static readonly string[] ProfileFields = "ccAccountNum ccExp customerRefNum procStatus procStatusMessage".Split(' ');

        private Reply Orbital(string body)
        {
            // The merchantID, terminalID and connection credentials in the request are never
            // checked, unlike the real Orbital gateway, which rejects an unknown merchant or bad
            // credentials.
            var operation = XElement.Parse(body).Descendants().First(o => o.Name.LocalName == "Body").Elements().First();
            var request = operation.Elements().First();
            string Value(string name) => (string)request.Elements().FirstOrDefault(o => o.Name.LocalName == name);
            var amount = decimal.Parse(Value("amount") ?? Value("adjustedAmount") ?? "0", CultureInfo.InvariantCulture) / 100;
            var original = Value("txRefNum") ?? string.Empty;
            var answer = new System.Collections.Generic.Dictionary<string, string> { ["procStatus"] = "0", ["orderID"] = Value("orderID") };
            string[] fields;
            void Refuse(string status, string message)
            {
                answer["procStatus"] = status;
                answer["procStatusMessage"] = message;
            }

            switch (operation.Name.LocalName)
            {
                case "NewOrder":
                    fields = NewOrderFields;
                    var id = this.NewId();
                    var card = Value("ccAccountNum");
                    var profile = Value("useCustomerRefNum");
                    if (profile != null && this.Profiles.TryGetValue("orbital/" + profile, out var stored))
                    {
                        card = stored.Split('|')[0];
                    }

                    if (Value("transType") == "R")
                    {
                        if (!this.Transactions.ContainsKey(original))
                        {
                            Refuse("881", "Original transaction not found");
                            break;
                        }

                        answer["respCode"] = "00";
                    }
                    else if (card == null)
                    {
                        Refuse("9582", "No account number or profile");
                        break;
                    }
                    else
                    {
                        // Only the card number decides; the expiry, security code and address sent
                        // with the order are ignored, so no AVS or CVV result is ever filled in.
                        answer["respCode"] = this.Approves(card) ? "00" : "05";
                        answer["approvalStatus"] = this.Approves(card) ? "1" : "0";
                        answer["authorizationCode"] = this.Approves(card) ? "A" + id : string.Empty;
                        answer["procStatusMessage"] = this.Approves(card) ? "Approved" : "Do Not Honor";
                        if (this.Approves(card))
                        {
                            this.Transactions[id] = Value("transType") == "AC" ? 0 : amount;
                        }
                    }

                    answer["txRefNum"] = id;
                    break;
                case "MarkForCapture":
                    fields = MarkForCaptureFields;
                    answer["txRefNum"] = original;
                    if (!this.TakeFrom(original, amount, true) || amount <= 0)
                    {
                        Refuse("9718", "Nothing open to capture on " + original);
                    }

                    break;
                case "Reversal":
                    fields = ReversalFields;
                    answer["txRefNum"] = original;
                    if (!this.Transactions.TryGetValue(original, out var open) || open <= 0 || !this.TakeFrom(original, open, true))
                    {
                        Refuse("9717", "Nothing open to void on " + original);
                    }

                    break;
                case "ProfileAdd":
                    fields = ProfileFields;
                    answer["customerRefNum"] = this.NewId();
                    // The card is stored without any check of its number or expiry, which a real
                    // profile add would validate.
                    this.Profiles["orbital/" + answer["customerRefNum"]] = Value("ccAccountNum") + "|" + Value("ccExp");
                    answer["procStatusMessage"] = "Profile Request Processed";
                    break;
                case "ProfileFetch":
                case "ProfileDelete":
                    fields = ProfileFields;
                    var key = "orbital/" + Value("customerRefNum");
                    if (!this.Profiles.TryGetValue(key, out var profileCard))
                    {
                        Refuse("9581", "Profile not found");
                        break;
                    }

                    answer["customerRefNum"] = Value("customerRefNum");
                    if (operation.Name.LocalName == "ProfileDelete")
                    {
                        this.Profiles.TryRemove(key, out _);
                    }
                    else
                    {
                        var number = profileCard.Split('|')[0];
                        answer["ccAccountNum"] = new string('X', number.Length - 4) + number.Substring(number.Length - 4);
                        answer["ccExp"] = profileCard.Split('|')[1];
                    }

                    break;
                default:
                    return new Reply(500, "text/plain", "Unknown operation " + operation.Name.LocalName);
            }

            var element = new XElement(OrbitalNs + "return", fields.Select(o => new XElement(OrbitalNs + o, answer.TryGetValue(o, out var value) ? value : string.Empty)));
            var reply = new XElement(OrbitalNs + (operation.Name.LocalName + "Response"), element);
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", reply));
            return new Reply(200, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }
    }
}
