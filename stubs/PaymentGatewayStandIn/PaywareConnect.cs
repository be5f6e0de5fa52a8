// The PaywareConnect XML API of the payment gateway stand-in (see GatewayStandIn.cs): one address,
// /paywareconnect, taking a TRANSACTION whose COMMAND is PRE_AUTH, SALE, COMPLETION, VOID or CREDIT,
// answering a RESPONSE with the result code, text and the transaction's CTROUTD.
namespace PaymentGatewayStandIn
{
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        /// <summary>
        /// Reads no CLIENT_ID, USER_ID or USER_PW field, so a request from any caller is processed,
        /// unlike the real PaywareConnect, which checks those credentials before it runs the
        /// command.
        /// </summary>
        private Reply PaywareConnect(string body)
        {
            var request = XElement.Parse(body);
            string Field(string name) => (string)request.Element(name);
            var command = Field("COMMAND");
            var amount = decimal.TryParse(Field("TRANS_AMOUNT"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : 0;
            var id = this.NewId();
            switch (command)
            {
                case "PRE_AUTH":
                case "SALE":
                    if (!this.Approves(Field("ACCT_NUM")))
                    {
                        return PaywareAnswer(command, 6, "DECLINED", "DECLINED", id, null);
                    }

                    this.Transactions[id] = amount;
                    return PaywareAnswer(command, 5, "APPROVED", "APPROVAL", id, "PW" + id);
                case "COMPLETION":
                case "VOID":
                case "CREDIT":
                    var reference = Field("CTROUTD") ?? string.Empty;
                    var open = this.Transactions.TryGetValue(reference, out var held) ? held : 0;
                    var done = command == "CREDIT" ? this.Transactions.ContainsKey(reference) : open > 0 && this.TakeFrom(reference, command == "VOID" ? open : amount, true);
                    return done
                        ? PaywareAnswer(command, command == "VOID" ? 7 : command == "COMPLETION" ? 4 : 5, command == "VOID" ? "VOIDED" : command == "COMPLETION" ? "CAPTURED" : "APPROVED", "APPROVAL", reference, "PW" + id)
                        : PaywareAnswer(command, 3, "ERROR", "Invalid CTROUTD " + reference, reference, null);
            }

            return PaywareAnswer(command, 3, "ERROR", "Unsupported COMMAND " + command, id, null);
        }

        private static Reply PaywareAnswer(string command, int code, string result, string text, string id, string authCode) =>
            new Reply(200, "text/xml", new XElement(
                "RESPONSE",
                new XElement("COMMAND", command),
                new XElement("RESULT", result),
                new XElement("RESULT_CODE", code),
                new XElement("RESPONSE_TEXT", text),
                new XElement("TERMINATION_STATUS", "SUCCESS"),
                new XElement("CTROUTD", id),
                new XElement("TROUTD", "T" + id),
                new XElement("AUTH_CODE", authCode)).ToString());
    }
}
