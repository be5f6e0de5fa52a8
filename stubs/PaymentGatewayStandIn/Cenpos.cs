// The Cenpos SOAP services of the payment gateway stand-in (see GatewayStandIn.cs), under /cenpos (the
// transactional service at /cenpos/6/transact.asmx, the token service at /cenpos/6/8/tokens.asmx):
// ProcessCreditCard (TransactionType Auth or Sale on the card; SpecialForce, Void and Refund of
// ReferenceNumber), ProcessCard (a sale on a stored token, RecurringSaleTokenId "token|merchant"), and the
// card tokens (AddCardToken, GetToken by customer code, DeleteCardToken). Each answers in the services'
// data contracts: Result 0 (approved) or another code with its Message, the ReferenceNumber and
// AutorizationNumber of a transaction, a token's TokenId and CardLastFourDigits.
namespace PaymentGatewayStandIn
{
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private const string CenposContracts = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.";

        private static readonly XNamespace CenposResponse = CenposContracts + "EPayment.VirtualTerminal.Common";

        private static readonly XNamespace CenposTransaction = CenposContracts + "EPayment.VirtualTerminal.v6.Common";

        private static readonly XNamespace CenposTokenResponse = CenposContracts + "Client.Tokens.v6.v8.Common.Responses";

        private static readonly XNamespace CenposToken = CenposContracts + "Client.Tokens.v6.v8.Common";

        private static readonly XNamespace Tempuri = "http://tempuri.org/";

        private Reply Cenpos(string body)
        {
            var operation = XElement.Parse(body).Descendants().First(o => o.Name.LocalName == "Body").Elements().First();
            var name = operation.Name.LocalName;
            string Value(string member) => operation.Descendants().FirstOrDefault(o => o.Name.LocalName == member)?.Value;
            decimal Amount() => decimal.Parse(Value("Amount") ?? "0", CultureInfo.InvariantCulture);

            short result = 0;
            string message = "Approved";
            XElement[] answer;
            switch (name)
            {
                case "ProcessCreditCard":
                case "ProcessCard":
                    var type = Value("TransactionType");
                    var reference = Value("ReferenceNumber") ?? string.Empty;
                    var card = Value("CardNumber");
                    if (name == "ProcessCard")
                    {
                        this.Profiles.TryGetValue("cenpos/" + (Value("RecurringSaleTokenId") ?? string.Empty).Split('|')[0], out var stored);
                        card = stored == null ? null : (string)XElement.Parse(stored).Elements().FirstOrDefault(o => o.Name.LocalName == "CardNumber");
                        type = "Sale";
                    }

                    var id = this.NewId();
                    switch (type)
                    {
                        case "Auth":
                        case "Sale":
                            if (card == null || !this.Approves(card))
                            {
                                result = 1;
                                message = "DECLINED";
                            }
                            else
                            {
                                this.Transactions[id] = type == "Sale" ? 0 : Amount();
                            }

                            break;
                        case "SpecialForce":
                            result = (short)(this.TakeFrom(reference, Amount(), true) && Amount() > 0 ? 0 : 2);
                            break;
                        case "Void":
                            result = (short)(this.Transactions.TryGetValue(reference, out var open) && open > 0 && this.TakeFrom(reference, open, true) ? 0 : 2);
                            break;
                        case "Refund":
                            result = (short)(this.Transactions.ContainsKey(reference) ? 0 : 2);
                            break;
                        default:
                            result = 2;
                            break;
                    }

                    message = result == 2 ? "Transaction not found or not open: " + reference : message;
                    // The AutorizationNumber here is only C plus the new reference number. The
                    // real service returns the authorization code the issuer gave.
                    answer = new[] { new XElement(CenposTransaction + "AutorizationNumber", result == 0 ? "C" + id : string.Empty), new XElement(CenposTransaction + "ReferenceNumber", id) };
                    break;
                case "AddCardToken":
                    var token = operation.Descendants().First(o => o.Name.LocalName == "Token");
                    var number = (string)token.Elements().FirstOrDefault(o => o.Name.LocalName == "CardNumber") ?? string.Empty;
                    var tokenId = this.NewId();
                    if (!this.Approves(number))
                    {
                        result = 1;
                        message = "DECLINED";
                        answer = new XElement[0];
                        break;
                    }

                    this.Profiles["cenpos/" + tokenId] = new XElement("Token", token.Elements().Where(o => o.Name.LocalName != "TokenId").Select(o => new XElement(o.Name.LocalName, o.Value)), new XElement("TokenId", tokenId)).ToString();
                    answer = new[] { new XElement(CenposTokenResponse + "CardLastFourDigits", number.Substring(System.Math.Max(0, number.Length - 4))), new XElement(CenposTokenResponse + "TokenId", tokenId) };
                    break;
                case "GetToken":
                    var tokens = this.Profiles.Where(o => o.Key.StartsWith("cenpos/")).Select(o => XElement.Parse(o.Value)).Where(o => (string)o.Element("CustomerCode") == Value("CustomerCode"));
                    var members = new[] { "CustomerBillingAddress", "CustomerCode", "CustomerEmailAddress", "CustomerZipCode", "TokenId" };
                    answer = new[] { new XElement(CenposTokenResponse + "Tokens", tokens.Select(o => new XElement(CenposToken + "Token", members.Select(m => new XElement(CenposToken + m, (string)o.Element(m)))))) };
                    break;
                case "DeleteCardToken":
                    result = (short)(this.Profiles.TryRemove("cenpos/" + Value("TokenId"), out _) ? 0 : 3);
                    message = result == 0 ? "Approved" : "Token not found";
                    answer = new XElement[0];
                    break;
                default:
                    return new Reply(500, "text/plain", "Unknown operation " + name);
            }

            var reply = new XElement(
                Tempuri + (name + "Response"),
                new XElement(Tempuri + (name + "Result"), new XElement(CenposResponse + "Message", message), new XElement(CenposResponse + "Result", result), answer));
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", reply));
            return new Reply(200, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }
    }
}
