// The PayflowPro name-value API of the payment gateway stand-in (see GatewayStandIn.cs), at
// /payflowpro: NAME[length]=value pairs with TRXTYPE A (authorization), S (sale), D (delayed
// capture) or V (void), answered as RESULT, PNREF, RESPMSG and AUTHCODE pairs.
namespace PaymentGatewayStandIn
{
    using System.Collections.Generic;
    using System.Globalization;

    public partial class GatewayStandIn
    {
        private Reply PayflowPro(string body)
        {
            var fields = PayflowFields(body);
            string Field(string name) => fields.TryGetValue(name, out var value) ? value : null;
            var amount = decimal.TryParse(Field("AMT"), NumberStyles.Number, CultureInfo.InvariantCulture, out var parsed) ? parsed : 0;
            var id = "P" + this.NewId();
            // This stub never reads the USER, PWD, VENDOR or PARTNER fields, so any credentials or
            // none pass, unlike the real Payflow Pro gateway, which refuses a request whose
            // credentials it cannot authenticate.
            switch (Field("TRXTYPE"))
            {
                case "A":
                case "S":
                    if (!this.Approves(Field("ACCT")))
                    {
                        return PayflowAnswer(12, id, "Declined", null);
                    }

                    this.Transactions[id] = amount;
                    return PayflowAnswer(0, id, "Approved", "AUTH" + id.Substring(1));
                case "D":
                case "V":
                    var original = Field("ORIGID") ?? string.Empty;
                    var open = this.Transactions.TryGetValue(original, out var held) ? held : 0;
                    return open > 0 && this.TakeFrom(original, Field("TRXTYPE") == "V" || amount == 0 ? open : amount, true)
                        ? PayflowAnswer(0, id, "Approved", null)
                        : PayflowAnswer(19, id, "Original transaction ID not found: " + original, null);
            }

            return PayflowAnswer(3, id, "Invalid transaction type", null);
        }

        /// <summary>Reads NAME[length]=value pairs by their lengths, and plain NAME=value pairs.</summary>
        private static Dictionary<string, string> PayflowFields(string body)
        {
            var fields = new Dictionary<string, string>();
            var position = 0;
            while (position < body.Length)
            {
                var equals = body.IndexOf('=', position);
                if (equals < 0)
                {
                    break;
                }

                var name = body.Substring(position, equals - position);
                var bracket = name.IndexOf('[');
                string value;
                if (bracket >= 0 && int.TryParse(name.Substring(bracket + 1).TrimEnd(']'), out var length) && equals + 1 + length <= body.Length)
                {
                    value = body.Substring(equals + 1, length);
                    name = name.Substring(0, bracket);
                    position = equals + 1 + length + 1;
                }
                else
                {
                    var end = body.IndexOf('&', equals);
                    end = end < 0 ? body.Length : end;
                    value = body.Substring(equals + 1, end - equals - 1);
                    name = bracket >= 0 ? name.Substring(0, bracket) : name;
                    position = end + 1;
                }

                if (!fields.ContainsKey(name))
                {
                    fields[name] = value;
                }
            }

            return fields;
        }

        private static Reply PayflowAnswer(int result, string pnref, string message, string authCode) =>
            new Reply(200, "text/plain", "RESULT=" + result + "&PNREF=" + pnref + "&RESPMSG=" + message + (authCode == null ? string.Empty : "&AUTHCODE=" + authCode));
    }
}
