namespace CyberSource.Clients
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Net.Http;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using CyberSource.Clients.SoapServiceReference;

    /// <summary>
    /// A small replacement of the CyberSource client's SOAP transaction call (its package is not served):
    /// the request goes in a SOAP envelope to the address of app setting "cybs.serviceUrl" and the
    /// reply is read back. It does not sign the request with the merchant's key.
    /// </summary>
    public static class SoapClient
    {
        private static readonly HttpClient Client = new HttpClient();

        // Read once, at first use, as the host's other app settings are.
        private static readonly string ServiceUrl = ConfigurationManager.AppSettings["cybs.serviceUrl"];

        public static ReplyMessage RunTransaction(RequestMessage request)
        {
            var url = ServiceUrl;
            if (string.IsNullOrEmpty(url))
            {
                throw new InvalidOperationException("App setting cybs.serviceUrl is not set.");
            }

            var body = new StringWriter();
            new XmlSerializer(typeof(RequestMessage)).Serialize(body, request);
            var envelope = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                           + body.ToString().Substring(body.ToString().IndexOf("?>", StringComparison.Ordinal) + 2)
                           + "</soap:Body></soap:Envelope>";
            var response = Client.PostAsync(url, new StringContent(envelope, Encoding.UTF8, "text/xml")).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            response.EnsureSuccessStatusCode();

            var document = new XmlDocument();
            document.LoadXml(text);
            var reply = document.GetElementsByTagName("replyMessage", Namespaces.Transaction)[0];
            using (var reader = new XmlNodeReader(reply))
            {
                return (ReplyMessage)new XmlSerializer(typeof(ReplyMessage)).Deserialize(reader);
            }
        }
    }
}
