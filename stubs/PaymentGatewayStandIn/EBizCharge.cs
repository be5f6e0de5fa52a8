// The eBizCharge SOAP service of the payment gateway stand-in (see GatewayStandIn.cs), at /ebizcharge:
// runTransaction (Command AuthOnly or Sale on the card; Capture, Void and Credit of RefNum),
// runCustomerTransaction (the same on a stored payment method), and the customers and their payment
// methods (GetCustomer, which faults "Not Found" for an unknown customer, AddCustomer, UpdateCustomer,
// GetCustomerToken, Add/Get/DeleteCustomerPaymentMethodProfile, GetCustomerPaymentMethodProfiles).
// A transaction answers ResultCode A (approved), D (declined) or E (error) with RefNum, AuthCode and
// Error.
namespace PaymentGatewayStandIn
{
    using System.Collections.Concurrent;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    public partial class GatewayStandIn
    {
        private static readonly XNamespace EBizNs = "http://eBizCharge.ServiceModel.SOAP";

        /// <summary>eBizCharge's customers: customer id to internal id.</summary>
        private readonly ConcurrentDictionary<string, string> ebizCustomers = new ConcurrentDictionary<string, string>();

        private Reply EBizCharge(string body)
        {
            var operation = XElement.Parse(body).Descendants().First(o => o.Name.LocalName == "Body").Elements().First();
            var name = operation.Name.LocalName;
            string Value(params string[] path) => (string)path.Aggregate(operation, (current, step) => current?.Element(EBizNs + step));
            Reply Fault(string message)
            {
                var fault = new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", message));
                return new Reply(500, "text/xml; charset=utf-8", new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", fault)).ToString(SaveOptions.DisableFormatting));
            }

            object result;
            switch (name)
            {
                case "runTransaction":
                case "runCustomerTransaction":
                    var card = Value("tran", "CreditCardData", "CardNumber");
                    if (name == "runCustomerTransaction" && this.Profiles.TryGetValue("ebiz/" + Value("paymentMethodID"), out var stored))
                    {
                        card = XElement.Parse(stored).Element(EBizNs + "CardNumber")?.Value;
                    }

                    result = this.EBizTransaction(Value("tran", "Command"), card, Value("tran", "RefNum"), decimal.Parse(Value("tran", "Details", "Amount") ?? "0", CultureInfo.InvariantCulture));
                    break;
                case "GetCustomer":
                    if (!this.ebizCustomers.TryGetValue(Value("customerId") ?? string.Empty, out var internalId))
                    {
                        return Fault("Not Found");
                    }

                    // This stub keeps no customer details, only the id pair, so the first name is
                    // always Known. The real service returns the fields stored for that customer.
                    result = new object[] { new XElement(EBizNs + "CustomerInternalId", internalId), new XElement(EBizNs + "CustomerId", Value("customerId")), new XElement(EBizNs + "CustomerToken", "token-" + internalId), new XElement(EBizNs + "FirstName", "Known") };
                    break;
                case "AddCustomer":
                case "UpdateCustomer":
                    var customerId = Value("customer", "CustomerId") ?? Value("customerId");
                    result = new XElement(EBizNs + "CustomerInternalId", this.ebizCustomers.GetOrAdd(customerId, _ => this.NewId()));
                    break;
                case "GetCustomerToken":
                    result = "token-" + Value("customerInternalId");
                    break;
                case "AddCustomerPaymentMethodProfile":
                    var methodId = this.NewId();
                    var profile = new XElement(operation.Element(EBizNs + "paymentMethodProfile")) { Name = EBizNs + "PaymentMethodProfile" };
                    profile.Add(new XElement(EBizNs + "MethodID", methodId));
                    this.Profiles["ebiz/" + methodId] = profile.ToString();
                    result = methodId;
                    break;
                case "GetCustomerPaymentMethodProfile":
                    if (!this.Profiles.TryGetValue("ebiz/" + Value("paymentMethodId"), out var found))
                    {
                        return Fault("Not Found");
                    }

                    result = EBizMasked(found).Elements();
                    break;
                case "GetCustomerPaymentMethodProfiles":
                    // Every stored payment method is listed here, whichever customer the request
                    // names. The real service lists only that customer's payment methods.
                    result = this.Profiles.Where(o => o.Key.StartsWith("ebiz/")).Select(o => EBizMasked(o.Value)).ToArray();
                    break;
                case "DeleteCustomerPaymentMethodProfile":
                    result = this.Profiles.TryRemove("ebiz/" + Value("paymentMethodId"), out _) ? "true" : "false";
                    break;
                default:
                    return new Reply(500, "text/plain", "Unknown operation " + name);
            }

            var reply = new XElement(EBizNs + (name + "Response"), new XElement(EBizNs + (name + "Result"), result));
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", reply));
            return new Reply(200, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>A stored payment method as the service lists it: the card number masked but its last four digits.</summary>
        private static XElement EBizMasked(string stored)
        {
            var profile = XElement.Parse(stored);
            var number = profile.Element(EBizNs + "CardNumber");
            if (number != null && number.Value.Length > 4)
            {
                number.Value = new string('X', number.Value.Length - 4) + number.Value.Substring(number.Value.Length - 4);
            }

            profile.Element(EBizNs + "CardCode")?.Remove();
            return profile;
        }

        private XElement[] EBizTransaction(string command, string card, string reference, decimal amount)
        {
            var id = this.NewId();
            string code = "A", error = null;
            switch (command)
            {
                case "AuthOnly":
                case "Sale":
                    if (card == null || !this.Approves(card))
                    {
                        code = "D";
                        error = "Card Declined";
                    }
                    else
                    {
                        this.Transactions[id] = command == "Sale" ? 0 : amount;
                    }

                    break;
                case "Capture":
                    code = this.TakeFrom(reference ?? string.Empty, amount, true) && amount > 0 ? "A" : "E";
                    break;
                case "Void":
                    code = this.Transactions.TryGetValue(reference ?? string.Empty, out var open) && open > 0 && this.TakeFrom(reference, open, true) ? "A" : "E";
                    break;
                case "Credit":
                    code = this.Transactions.ContainsKey(reference ?? string.Empty) ? "A" : "E";
                    break;
                default:
                    code = "E";
                    break;
            }

            error = code == "E" ? "Transaction not found or not open: " + reference : error;
            // AuthCode here is only E plus RefNum. The real service returns the issuer's
            // authorization code.
            return new[]
            {
                new XElement(EBizNs + "ResultCode", code),
                new XElement(EBizNs + "RefNum", id),
                new XElement(EBizNs + "AuthCode", code == "A" ? "E" + id : string.Empty),
                new XElement(EBizNs + "Error", error ?? string.Empty)
            };
        }
    }
}
