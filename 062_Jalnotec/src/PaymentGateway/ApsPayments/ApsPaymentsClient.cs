namespace Jalnotec.PaymentGateway.ApsPayments
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Xml.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;

    public class ApsPaymentsClient : IApsPaymentsClient, IDependency
    {
        private readonly HttpClientProvider httpClientProvider;

        private readonly ITokenExUtilities tokenExUtilities;

        /// <summary>
        /// The request body is sent form-encoded, as name=value pairs joined by "&amp;".
        /// </summary>
        private const string MimeType = "application/x-www-form-urlencoded";

        /// <summary>
        /// Initializes a new instance of the <see cref="ApsPaymentsClient"/> class.
        /// </summary>
        /// <param name="tokenExUtilities">The token Ex utilities.</param>
        /// <param name="httpClientProvider">The HTTP client provider.</param>
        public ApsPaymentsClient(ITokenExUtilities tokenExUtilities, HttpClientProvider httpClientProvider)
        {
            this.httpClientProvider = httpClientProvider;
            this.tokenExUtilities = tokenExUtilities;
        }
        
        /// <summary>
        /// This constructor resolves the HTTP client provider through the service locator when none
        /// is injected.
        /// </summary>
        public ApsPaymentsClient(ITokenExUtilities tokenExUtilities)
        : this(tokenExUtilities, DependencyLocator.Current.GetInstance<HttpClientProvider>())
        {
        }

        /// <summary>
        /// Does a request based on a transaction of $0+
        /// </summary>
        /// <param name="request">The request name/value pairs.</param>
        /// <param name="transactionType">The transaction type.</param>
        /// <returns>The response in a dictionary format.</returns>
        public Dictionary<string, string> DoTransactionRequest(Dictionary<string, string> request, TransactionType transactionType)
        {
            string result = this.DoRequest(request, transactionType, "https://secure.apspaymentgateway.com/api/transact.php");

            return StringToDictionary(result);
        }

        /// <summary>
        /// Returns a request based on a $0 transaction request.
        /// </summary>
        /// <param name="request">The request name/value pairs.</param>
        /// <param name="transactionType">The transaction type.</param>
        /// <returns>The response in a dictionary format, wrapped in a list to match multivalue returns.</returns>
        public List<Dictionary<string, string>> DoQueryRequest(Dictionary<string, string> request, TransactionType transactionType)
        {
            string result = this.DoRequest(request, transactionType, "https://secure.apspaymentgateway.com/api/query.php");

            return XmlToDictionaries(result);
        }

        /// <summary>
        /// Does the request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="transactionType">Type of the transaction.</param>
        /// <param name="apsPaymentsUrl">The endpoint URL.</param>
        /// <returns>The response</returns>
        private string DoRequest(Dictionary<string, string> request, TransactionType transactionType, string apsPaymentsUrl)
        {
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, string.Empty)
            {
                Content = new StringContent(DictionaryToString(request), Encoding.UTF8, MimeType)
            };

            // The endpoint URL can be rewritten by the token utilities for tokenized transaction
            // types, so the client is built from whatever URL they return.
            var httpClient = this.httpClientProvider.GetHttpClient(new System.Uri(this.tokenExUtilities.SetUpTokenExIfNecessary(httpRequest, apsPaymentsUrl, transactionType)), null);

            // Blocking on .Result makes this call synchronous. The response body is read whatever
            // the HTTP status code is.
            var response = httpClient.SendAsync(httpRequest).Result;

            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Converts a dictionary to a set of name/value pairs.
        /// </summary>
        /// <param name="request">The name/value dictionary.</param>
        /// <returns>The string formatted by name/value pairs.</returns>
        internal static string DictionaryToString(Dictionary<string, string> request)
        {
            return string.Join("&", request.Select(o => FormEncode(o.Key) + "=" + FormEncode(o.Value)));
        }

        /// <summary>
        /// Percent-encodes a form field name or value, leaving braces as they are so that token placeholders stay recognizable.
        /// </summary>
        /// <param name="value">The name or value to encode.</param>
        /// <returns>The encoded string.</returns>
        private static string FormEncode(string value)
        {
            // Braces are restored after escaping so that token placeholders in field values
            // survive unchanged.
            return System.Uri.EscapeDataString(value ?? string.Empty).Replace("%7B", "{").Replace("%7D", "}");
        }

        /// <summary>
        /// Converts a string in name/value pair format for APS Payments.
        /// </summary>
        /// <param name="result">The string to convert.</param>
        /// <returns>A dictionary of string name/values.</returns>
        internal static Dictionary<string, string> StringToDictionary(string result)
        {
            // Values in the response are not URL-decoded, and text after a second "=" in a pair is
            // dropped. A key that appears twice makes ToDictionary throw.
            var processed = result.Split(new[] { '&' }, System.StringSplitOptions.RemoveEmptyEntries).Select(o => o.Split('='));

            var dictionary = processed.ToDictionary(o => o[0], o => o.Length == 2 ? o[1] : string.Empty);

            return dictionary;
        }

        /// <summary>
        /// Converts an XML document to a list of dictionaries.
        /// </summary>
        /// <param name="xml">The xml source to convert.</param>
        /// <returns>List of all the name/value dictionaries for the nearest repeated element.</returns>
        internal static List<Dictionary<string, string>> XmlToDictionaries(string xml)
        {
            XDocument xDocument = XDocument.Parse(xml);

            // The parent of the first leaf element is taken as the repeating record. For example,
            // with <r><c><id>1</id></c><c>…</c></r> each <c> becomes one dictionary.
            var repeatingElement = xDocument.Descendants().FirstOrDefault(o => !o.HasElements)?.Parent?.Name;

            if (repeatingElement == null)
            {
                return new List<Dictionary<string, string>>();
            }

            // Every descendant of a record is flattened into one dictionary by name, so a repeated
            // child name inside one record makes ToDictionary throw.
            return xDocument.Descendants(repeatingElement).Select(o => o.Descendants().ToDictionary(p => p.Name.ToString(), p => p.Value.ToString())).ToList();
        }
    }
}
