/*
 * PayPal operations are sent by turning a message contract object into a SOAP 1.1 envelope by
 * reflection. Fields marked as headers go into Header and body members into Body, each serialized
 * with XmlSerializer under its part name. The envelope is posted synchronously, and the reply's
 * Body elements are then read back into the matching body-member fields of a new response object.
 */
namespace Jalnotec.PaymentGateway.PaypalExpress
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Reflection;
    using System.ServiceModel;
    using System.Text;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    /// <summary>
    /// Calls the PayPal API's SOAP operations with the API credentials (username, password and
    /// signature) of the PayPal settings, at the sandbox or the live address as the settings' Live
    /// chooses. Each operation's message contract (PayPalApiMessages.cs) gives its header and body
    /// elements; they are posted by HTTP, as Mono's WCF writes a message contract's header by the data
    /// contract serializer and its body element without its namespace.
    /// </summary>
    public class PaypalExpressClient : IPaypalExpressClient
    {
        private const string LiveApiUrl = "https://api-3t.paypal.com/2.0/";

        private const string SandboxApiUrl = "https://api-3t.sandbox.paypal.com/2.0/";

        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly PayPalSettings payPalSettings;

        private readonly HttpClientProvider httpClientProvider;

        public PaypalExpressClient(PayPalSettings payPalSettings, HttpClientProvider httpClientProvider)
        {
            this.payPalSettings = payPalSettings;
            this.httpClientProvider = httpClientProvider;
        }

        public SetExpressCheckoutResponseType SetExpressCheckout(SetExpressCheckoutReq request) =>
            this.Send<SetExpressCheckoutResponse>(new SetExpressCheckoutRequest(this.Credentials(), request)).SetExpressCheckoutResponse1;

        public DoExpressCheckoutPaymentResponseType DoExpressCheckoutPayment(DoExpressCheckoutPaymentReq request) =>
            this.Send<DoExpressCheckoutPaymentResponse>(new DoExpressCheckoutPaymentRequest(this.Credentials(), request)).DoExpressCheckoutPaymentResponse1;

        /// <summary>
        /// A new XmlSerializer is built for each value, with its root overridden to the part's name
        /// and namespace. The value is written through the XDocument's writer, and the writer must
        /// be disposed before Root is read so the document is complete.
        /// </summary>
        private static XElement Write(object value, XName name)
        {
            var document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                new XmlSerializer(value.GetType(), new XmlRootAttribute(name.LocalName) { Namespace = name.NamespaceName }).Serialize(writer, value);
            }

            return document.Root;
        }

        /// <summary>
        /// The attribute's Name and Namespace win over the field. For example, a body member with
        /// neither set, on a field named Foo, becomes an element Foo in no namespace.
        /// </summary>
        private static XName PartName(FieldInfo field, string name, string ns) => XName.Get(name ?? field.Name, ns ?? string.Empty);

        private CustomSecurityHeaderType Credentials() => new CustomSecurityHeaderType
        {
            Credentials = new UserIdPasswordType { Username = this.payPalSettings.Username, Password = this.payPalSettings.Password, Signature = this.payPalSettings.Signature }
        };

        private TResponse Send<TResponse>(object request)
            where TResponse : new()
        {
            // Only public fields whose value is not null are kept, so a null header or body part
            // is left out of the envelope. A field with neither attribute is dropped by the
            // filters that follow.
            var fields = request.GetType().GetFields().Where(o => o.GetValue(request) != null).ToList();
            var envelope = new XElement(
                Soap + "Envelope",
                new XElement(Soap + "Header", fields.Select(o => (o, a: o.GetCustomAttribute<MessageHeaderAttribute>())).Where(o => o.a != null).Select(o => Write(o.o.GetValue(request), PartName(o.o, o.a.Name, o.a.Namespace)))),
                new XElement(Soap + "Body", fields.Select(o => (o, a: o.GetCustomAttribute<MessageBodyMemberAttribute>())).Where(o => o.a != null).Select(o => Write(o.o.GetValue(request), PartName(o.o, o.a.Name, o.a.Namespace)))));

            // App setting PaymentGateway.PaypalExpress.Url points both elsewhere (e.g. a local stand-in).
            var url = new Uri(AppSettingProvider.Current["PaymentGateway.PaypalExpress.Url"] ?? (this.payPalSettings.Live ? LiveApiUrl : SandboxApiUrl));
            // The envelope is sent unformatted as UTF-8 text/xml.
            var message = new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml") };
            // SOAPAction carries a quoted empty string, so the header value is the two quote
            // characters.
            message.Headers.Add("SOAPAction", "\"\"");
            // .Result blocks the calling thread until the whole reply has arrived.
            var answer = this.httpClientProvider.GetHttpClient(url).SendAsync(message).Result;
            // Parse runs before the status check below. A reply that is not XML therefore throws
            // from Parse rather than producing the CommunicationException.
            var body = XElement.Parse(answer.Content.ReadAsStringAsync().Result).Element(Soap + "Body");
            var fault = body?.Element(Soap + "Fault");
            // A non-success status, a missing Body or a SOAP Fault each end the call. The message
            // reads like "PayPal answered 500: " followed by the unqualified faultstring, or by
            // the reason phrase when there is no fault.
            if (!answer.IsSuccessStatusCode || body == null || fault != null)
            {
                throw new CommunicationException("PayPal answered " + (int)answer.StatusCode + ": " + ((string)fault?.Element("faultstring") ?? answer.ReasonPhrase));
            }

            // The new() constraint lets the response be created empty. Fields with no matching
            // element in the Body keep their defaults.
            var response = new TResponse();
            foreach (var field in typeof(TResponse).GetFields())
            {
                var member = field.GetCustomAttribute<MessageBodyMemberAttribute>();
                var element = member == null ? null : body.Element(PartName(field, member.Name, member.Namespace));
                if (element != null)
                {
                    // Each matched element is deserialized with its own name as the root, so the
                    // root check agrees with whatever namespace the reply used.
                    field.SetValue(response, new XmlSerializer(field.FieldType, new XmlRootAttribute(element.Name.LocalName) { Namespace = element.Name.NamespaceName }).Deserialize(element.CreateReader()));
                }
            }

            return response;
        }
    }
}
