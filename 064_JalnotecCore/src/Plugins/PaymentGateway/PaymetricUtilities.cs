/*
 * Obtains a hosted card-entry iframe from an external payment service and later reads back the
 * card data the shopper typed into it. GetIframeUrlAsync builds an XML form description in
 * GetPacketXml, signs it with GetSignature (HMAC-SHA256 keyed by the shared secret) and posts it
 * to get an access token and iframe address. GetResponsePacketTokenAsync then signs that same
 * access token and sends it back to fetch the entered fields. The test-mode setting picks the
 * certification or production endpoint on each request, and the class keeps no state between calls
 * beyond its injected collaborators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Core.Plugins.PaymentGateway
{
    /// <summary>
    /// Callers must run GetIframeUrlAsync (or GetPaymetricDtoAsync) first, because the access token
    /// it returns is the only input GetResponsePacketTokenAsync needs besides settings.
    /// </summary>
    public class PaymetricUtilities
    {
        /// <summary>
        /// Script URLs are paired with the token endpoints; GetPaymetricDtoAsync picks one with the
        /// same test-mode flag, so the script and the iframe come from one environment.
        /// </summary>
        public static readonly string ProdPaymetricJavaScriptUrl = "https://xiecomm.paymetric.com/DIeComm/Scripts/XIFrame/XIFrame-1.2.0.js";

        public static readonly string TestPaymetricJavaScriptUrl =
            "https://cert-xiecomm.paymetric.com/DIeComm/Scripts/XIFrame/XIFrame-1.2.0.js";

        /// <summary>
        /// Besides receiving the token request, the authority of the chosen URI becomes the host of
        /// the iframe address built in GetIframeUrlAsync.
        /// </summary>
        public static readonly Uri ProductionAccessTokenUrl = new Uri("https://xiecomm.paymetric.com/DIeComm/AccessToken");
        public static readonly Uri TestAccessTokenUrl = new Uri("https://cert-xiecomm.paymetric.com/DIeComm/AccessToken");

        public static readonly Uri ProductionResponsePacketUrl =
            new Uri("https://xiecomm.paymetric.com/DIeComm/ResponsePacket");

        /// <summary>
        /// GetResponsePacketTokenAsync sends a query-only relative URI, and an HttpClient can only
        /// resolve that against a BaseAddress, so the client obtained for this URI must carry it as
        /// its base.
        /// </summary>
        public static readonly Uri TestResponsePacketUrl = new Uri("https://cert-xiecomm.paymetric.com/DIeComm/ResponsePacket");
        /// <summary>
        /// Relative path appended to the current request's scheme, host and port when no CSS
        /// location is configured.
        /// </summary>
        public static readonly string SystemResourcePaymetricCss = "/SystemResources/Styles/paymetric.css";
        private readonly HttpClientProvider httpClientProvider;
        private readonly PaymentSettings paymentSettings;
        private readonly ITranslationLocalizer translationLocalizer;

        public PaymetricUtilities(
            PaymentSettings paymentSettings,
            HttpClientProvider httpClientProvider,
            ITranslationLocalizer translationLocalizer)
        {
            this.httpClientProvider = httpClientProvider;
            this.paymentSettings = paymentSettings;
            this.translationLocalizer = translationLocalizer;
        }

        /// <summary>
        /// True only when the configured iframe type equals the Paymetric member of
        /// PaymentGatewayIFrameType; any other value, including none, gives false.
        /// </summary>
        public bool UsePaymetricIframe => paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Paymetric;

        /// <summary>
        /// Returns (success, iframe URL or error text, access token); on any failure the token
        /// stays empty and the middle item holds an "ApiFailure, ..." or "HttpError, ..." message.
        /// </summary>
        public virtual async Task<Tuple<bool, string, string>> GetIframeUrlAsync(CancellationToken cancellationToken)
        {
            var iframeOrErrorMessage = string.Empty;
            // Starts as an error and only turns false once an AccessToken element is found, so
            // every other path reports failure.
            var isErrorResponse = true;
            var accessToken = string.Empty;

            using (var request = new HttpRequestMessage())
            {
                request.Method = HttpMethod.Post;

                var url = this.paymentSettings.PaymetricTestMode ? PaymetricUtilities.TestAccessTokenUrl : PaymetricUtilities.ProductionAccessTokenUrl;

                var packet = GetPacketXml();
                // Not URL-encoded here because the signature travels in a form body, and
                // FormUrlEncodedContent encodes the values itself; encoding twice would corrupt
                // it.
                var signature = GetSignature(packet, this.paymentSettings.PaymetricSharedSecretKey, false);

                // The signature covers exactly the packet string sent below, so the packet must
                // not be altered after signing.
                var values = new Dictionary<string, string>
                    {
                        { "MerchantGuid", this.paymentSettings.PaymetricMerchantId },
                        { "SessionRequestType", "1" },
                        { "MerchantDevelopmentEnvironment", "asp.net" },
                        { "Signature", signature },
                        { "Packet", packet }
                    };

                request.Content = new FormUrlEncodedContent(values);

                using (var response = await this.httpClientProvider.GetHttpClient(url).SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var responseStream = await response.Content.ReadAsStreamAsync();
                        var doc = XDocument.Load(responseStream);

                        // Absolute path: the token is only found when the root is
                        // AccessTokenResponsePacket with a ResponsePacket child; any other shape
                        // falls to the error branch.
                        var accessTokenElement = doc.XPathSelectElement("/AccessTokenResponsePacket/ResponsePacket/AccessToken");

                        if (accessTokenElement != null)
                        {
                            isErrorResponse = false;

                            accessToken = accessTokenElement.Value;
                            // Example: test mode, merchant id M1, token T9 gives "{cert
                            // authority}/diecomm/View/Iframe/M1/T9/True".
                            iframeOrErrorMessage =
                                $"{url.GetLeftPart(UriPartial.Authority)}/diecomm/View/Iframe/{this.paymentSettings.PaymetricMerchantId}/{accessToken}/True";
                        }
                        else
                        {
                            // The error text joins the StatusCode and Message children; a missing
                            // child contributes an empty string through the null-conditional.
                            var requestErrorElement = doc.XPathSelectElement("/AccessTokenResponsePacket/RequestError");
                            iframeOrErrorMessage = "ApiFailure, " + requestErrorElement.Element("StatusCode")?.Value + ": " + requestErrorElement.Element("Message")?.Value;
                        }
                    }
                    else
                    {
                        // Example: a 503 reply with body "busy" yields "HttpError, 503: busy".
                        var statusCode = ((int)response.StatusCode).ToString();
                        var error = await response.Content.ReadAsStringAsync();
                        iframeOrErrorMessage = "HttpError, " + statusCode + ": " + error;
                    }
                }
            }

            return Tuple.Create(!isErrorResponse, iframeOrErrorMessage, accessToken);
        }

        /// <summary>
        /// Deconstructs the tuple into the DTO and adds the script URL chosen by the same test-mode
        /// flag as the token endpoint.
        /// </summary>
        public virtual async Task<PaymetricDto> GetPaymetricDtoAsync(CancellationToken cancellationToken)
        {
            var (success, message, accessToken) = await this.GetIframeUrlAsync(cancellationToken);
            return new PaymetricDto(success, message, accessToken)
            {
                JavaScriptUrl = this.paymentSettings.PaymetricTestMode ? PaymetricUtilities.TestPaymetricJavaScriptUrl : PaymetricUtilities.ProdPaymetricJavaScriptUrl
            };
        }

        /// <summary>
        /// Second step of the flow: exchanges the access token from GetIframeUrlAsync for the card
        /// fields the shopper entered.
        /// </summary>
        public async Task<PaymetricResponsePacketTokenResult> GetResponsePacketTokenAsync(string accessToken, CancellationToken cancellationToken)
        {
            var responseMessage = string.Empty;
            var isErrorResponse = true;
            CreditCardDto creditCard = null;

            // URL-encoded because the signature goes straight into a query string, where Base64
            // characters such as '+', '/' and '=' would otherwise be misread.
            var signature = this.GetSignature(accessToken, this.paymentSettings.PaymetricSharedSecretKey, true);

            // Merchant id, signature and access token form the whole relative URI; only the
            // signature is encoded.
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"?MerchantGUID={this.paymentSettings.PaymetricMerchantId}&Signature={signature}&AccessToken={accessToken}"))
            {
                using (var response = await this.httpClientProvider.GetHttpClient(this.paymentSettings.PaymetricTestMode ? PaymetricUtilities.TestResponsePacketUrl : PaymetricUtilities.ProductionResponsePacketUrl)
                    .SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var responseStream = await response.Content.ReadAsStreamAsync();
                        var data = XDocument.Load(responseStream);

                        // An error is detected only when the document root itself is RequestError;
                        // XML names are case-sensitive, so only a lowercase "statuscode" child is
                        // read.
                        var error = data.XPathSelectElement("/RequestError");

                        if (error != null)
                        {
                            responseMessage = "ApiFailure, " + error.Element("statuscode")?.Value;
                        }
                        else
                        {
                            // Any reply without a RequestError root counts as success, so a
                            // document with no FormField elements yields an empty CreditCardDto.
                            isErrorResponse = false;
                            creditCard = new CreditCardDto();
                            var elements = data.XPathSelectElements("/PaymetricResponse/Fields/FormField");

                            foreach (var element in elements)
                            {
                                // Each FormField is expected to have both Name and Value children.
                                var name = element.XPathSelectElement("./Name").Value;
                                var value = element.XPathSelectElement("./Value").Value;

                                // Names must match exactly; unknown names are ignored, and a
                                // repeated name overwrites the earlier value.
                                switch (name)
                                {
                                    case "Card Type":
                                        creditCard.CardType = value;
                                        break;
                                    case "Expiration Month":
                                        // A non-numeric month or year makes int.Parse throw a
                                        // FormatException out of this method instead of producing
                                        // an error result.
                                        creditCard.ExpirationMonth = int.Parse(value);
                                        break;
                                    case "Expiration Year":
                                        creditCard.ExpirationYear = int.Parse(value);
                                        break;
                                    case "Card Number":
                                        creditCard.CardNumber = value;
                                        break;
                                    case "Card Security Code":
                                        creditCard.SecurityCode = value;
                                        break;
                                    case "Card Holder Name":
                                        creditCard.CardHolderName = value;
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        var statusCode = ((int)response.StatusCode).ToString();
                        var error = await response.Content.ReadAsStringAsync();
                        responseMessage = "HttpError, " + statusCode + ": " + error;
                    }
                }
            }

            return new PaymetricResponsePacketTokenResult(!isErrorResponse, responseMessage, creditCard);
        }

        /// <summary>
        /// Produces the XML packet that tells the hosted service which inputs, labels and
        /// validation messages to render inside the iframe; the packet is also the message that
        /// GetSignature signs.
        /// </summary>
        private string GetPacketXml()
        {
            var builder = new StringBuilder(1000);
            var cssFileLocation = this.paymentSettings.PaymetricCssLocation;
            var hostUrl = HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority);

            if (string.IsNullOrWhiteSpace(cssFileLocation))
            {
                cssFileLocation = hostUrl + PaymetricUtilities.SystemResourcePaymetricCss;
            }

            // Append leaves no newline after the declaration, and AppendLine adds one after the
            // root tag; the signature covers this exact text, whitespace included.
            builder.Append(@"<?xml version=""1.0"" encoding=""utf-8""?>");
            builder.AppendLine(@"<merchantHtmlPacketModel xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns=""Paymetric:XiIntercept:MerchantHtmlPacketModel"">");
            builder.Append("<iFramePacket>");
            builder.Append($"<hostUri>{hostUrl}</hostUri>");
            builder.Append($"<cssUri>{cssFileLocation}</cssUri>");
            builder.Append("</iFramePacket>");
            builder.Append("<merchantHtml>");
            builder.Append(@"<htmlSection class=""merchant_paycontent"" xmlns=""Paymetric:XiIntercept:MerchantHtmlPacketModel"">");
            builder.Append(@"<xiProperties error-class=""xiInputError"">");
            builder.Append(
                @"<errorTooltip class=""errorTooltip"" show-effect=""fadeIn"" show-duration=""5000"" hide-effect=""fadeOut"" hide-duration=""5000"" />");
            builder.Append("</xiProperties>");
            builder.Append("<cardDropdownSection>");

            // A null setting omits the card-type dropdown entirely, while an empty string still
            // emits the dropdown with no items.
            if (this.paymentSettings.PaymetricPaymentMethods != null)
            {
                builder.Append(@"<tag name=""div"">");
                builder.Append($@"<label for=""cardType"" text=""{this.translationLocalizer.TranslateLabel("Select Card")}""/>");
                builder.Append(@"<ddlCardType id=""cd""><items>");

                // Empty entries are dropped, so "visa,,mc" yields two items; entries are not
                // trimmed, so spaces stay in the value.
                foreach (var paymentMethod in this.paymentSettings.PaymetricPaymentMethods.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    builder.Append($@"<item for=""{paymentMethod}"" />");
                }

                builder.Append(@"</items></ddlCardType>");
                builder.Append("</tag>");
            }

            builder.Append(@"<tag name=""div"">");
            builder.Append($@"<label for=""cardholderName"" text=""{this.translationLocalizer.TranslateLabel("Cardholder Name")}""/>");
            builder.Append($@"<tboxCardHolderName required-msg=""{this.translationLocalizer.TranslateLabel("Please enter the card holder name")}""/>");
            builder.Append(@"<validationMsg for=""cardholderName"" class=""valmsg""/>");
            builder.Append("</tag>");

            builder.Append(@"<tag name=""div"">");
            builder.Append($@"<label for=""cardNumber"" text=""{this.translationLocalizer.TranslateLabel("Card Number")}""/>");
            // The tag is left open so the following appends can add translated message attributes
            // before it is closed.
            builder.Append(@"<tboxCardNumber tokenize=""true"" is-numeric=""true""");
            builder.Append($@" required-msg=""{this.translationLocalizer.TranslateLabel("Please enter a card number")}""");
            builder.Append($@" luhn-check-msg=""{this.translationLocalizer.TranslateLabel("Please enter a valid card number")}""");
            builder.Append(@"/>");
            builder.Append(@"<validationMsg for=""cardNumber"" class=""valmsg""/>");
            builder.Append("</tag>");

            // The security-code field is rendered only for the CreditcardWithCvv template; the
            // response parser simply finds no "Card Security Code" field otherwise.
            if (this.paymentSettings.PaymetricIframeTemplate == PaymetricIframeTemplateType.CreditcardWithCvv)
            {
                builder.Append(@"<tag name=""div"">");
                builder.Append($@"<label for=""cvv"" text=""{this.translationLocalizer.TranslateLabel("Security Code")}""/>");

                // The tokenize attribute is added only when security-code tokenization is enabled;
                // both variants leave the tag open for the attributes below.
                builder.Append(
                    this.paymentSettings.SecurityCodeTokenizationEnabled ? @"<tboxCvv tokenize=""true""" : @"<tboxCvv");

                builder.Append($@" required-msg=""{this.translationLocalizer.TranslateLabel("Please enter the card security code")}""");
                // Doubled braces in the interpolated string produce "{3,4}", so the pattern
                // accepts exactly three or four digits.
                builder.Append($@" pattern=""^[0-9]{{3,4}}$"" pattern-msg=""{this.translationLocalizer.TranslateLabel("Please enter a valid card security code")}""");
                builder.Append(@"/>");

                builder.Append(@"<validationMsg for=""cvv"" class=""valmsg""/>");
                builder.Append(@"<htmlCvvHelp name=""div"" raise-click=""1""></htmlCvvHelp>");
                builder.Append("</tag>");
            }

            builder.Append(@"<tag name=""div"">");
            builder.Append($@"<label for=""expDate"" text=""{translationLocalizer.TranslateLabel("Expiration Date")}"" />");
            // The "Month" and "Year" defaults are literal text and are not translated, unlike the
            // labels.
            builder.Append(@"<ddlExpMonth default-text=""Month"" class=""merchant_combos"" required=""false""/>");
            // The year dropdown offers 15 years, and exp-date asks the service to validate month
            // and year together.
            builder.Append(@"<ddlExpYear default-text=""Year"" display-format=""yyyy"" class=""merchant_combos"" years-to-display=""15"" required=""false"" exp-date=""true""");
            builder.Append($@" exp-date-msg=""{translationLocalizer.TranslateLabel("Please enter a valid expiration date")}""");
            builder.Append(@"/>");
            builder.Append(@"<validationMsg for=""expYear"" class=""valmsg""/>");
            builder.Append("</tag>");

            builder.Append("</cardDropdownSection>");
            builder.Append("</htmlSection>");
            builder.Append("</merchantHtml>");
            builder.Append("</merchantHtmlPacketModel>");

            var packet = builder.ToString();
            builder.Clear();

            return packet;
        }

        /// <summary>
        /// Computes HMAC-SHA256 over the UTF-8 bytes of the text, keyed with the UTF-8 bytes of the
        /// secret, and returns it in Base64; both callers pass urlEncode explicitly.
        /// </summary>
        private string GetSignature(string xmlPacket, string sharedSecretKey, bool urlEncode = true)
        {
            var xmlPacketBytes = Encoding.UTF8.GetBytes(xmlPacket);
            var sharedSecretBytes = Encoding.UTF8.GetBytes(sharedSecretKey);
            var hash = new HMACSHA256(sharedSecretBytes);
            var signatureBytes = hash.ComputeHash(xmlPacketBytes);

            // Example: a digest whose Base64 form contains "+" is returned with "%2B" in its place
            // when urlEncode is true.
            return urlEncode ? System.Net.WebUtility.UrlEncode(Convert.ToBase64String(signatureBytes)) : Convert.ToBase64String(signatureBytes);
        }
    }
}
