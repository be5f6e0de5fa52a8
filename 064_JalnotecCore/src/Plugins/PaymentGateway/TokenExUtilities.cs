/*
 * Sends payment calls through a detokenizing gateway when the settings turn it on. Each
 * SetUpTokenExIfNecessary overload checks the card or eCheck switch and the transaction type. It
 * then attaches headers carrying the real destination URL, account id and API key, and points the
 * call at the detokenize endpoint. WCF clients get these headers on each message through the
 * nested behavior and inspector pair, while HttpClient callers get them directly and must send to
 * the returned URL. Other members build iframe DTOs, wrap values in triple-brace placeholders,
 * hash payloads, delete tokens and extract gateway error text, choosing test or production
 * endpoints from TokenExTestMode on every call.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Core.Plugins.PaymentGateway {
  public sealed class TokenExUtilities : ITokenExUtilities, IDependency {
    private readonly PaymentSettings paymentSettings;
    private readonly HttpClientProvider httpClientProvider;

    public const string TestTokenExDetokenizeUrl = "https://test-api.tokenex.com/TransparentGatewayAPI/Detokenize";
    public const string ProdTokenExDetokenizeUrl = "https://api.tokenex.com/TransparentGatewayAPI/Detokenize";

    public const string TestTokenExJavaScriptUrl = "https://test-htp.tokenex.com/Iframe/Iframe-v3.min.js";
    public const string ProdTokenExJavaScriptUrl = "https://htp.tokenex.com/Iframe/Iframe-v3.min.js";

    public const string TestTokenExDeleteTokenUrl = "https://test-api.tokenex.com/TokenServices.svc/REST/DeleteToken";
    public const string ProdTokenExDeleteTokenUrl = "https://api.tokenex.com/TokenServices.svc/REST/DeleteToken";

    public const string TestPayloadHashUrl = "https://test-api.tokenex.com/TransparentGatewayAPI/Hash?Type=";
    public const string ProdPayloadHashUrl = "https://api.tokenex.com/TransparentGatewayAPI/Hash?Type=";

    public const string TransactionUrlHeaderName = "TX_URL";
    public const string TokenExIdHeaderName = "TX_TokenExID";
    public const string TokenExMessageHeaderName = "tx_Message";
    public const string ApiKeyHeaderName = "TX_APIKey";
    
    public const string CacheCvvHeaderName = "TX_CacheCvv";
    public const string CacheCvvHeaderValue = "true";

    public TokenExUtilities(
      PaymentSettings paymentSettings,
      HttpClientProvider httpClientProvider) {
      this.paymentSettings = paymentSettings;
      this.httpClientProvider = httpClientProvider;
    }

    public bool UseTokenExGateway => paymentSettings.UseTokenExIFrame();

    public bool UseECheckTokenExGateway => paymentSettings.UseEcheckTokenExIFrame();

    public void SetUpTokenExIfNecessary<T>(ClientBase<T> client, TransactionType transactionType) where T : class {
      // eCheck transactions follow their own setting, and every other transaction type follows the
      // card setting.
      var useTokenExGateway = transactionType == TransactionType.ECheck ? UseECheckTokenExGateway : UseTokenExGateway;
      if (!useTokenExGateway) {
        return;
      }

      if (!RequiresTokenExGateway(transactionType)) {
        return;
      }

      // The original address is read before the next line replaces it, so the inspector can send
      // it as TX_URL for forwarding. Swapping the two lines would make TX_URL name the detokenize
      // endpoint itself.
      client.Endpoint.EndpointBehaviors.Add(new AddTokenExHeadersBehavior(paymentSettings, client.Endpoint.Address.Uri.AbsoluteUri));
      client.Endpoint.Address = new EndpointAddress(paymentSettings.TokenExTestMode ? TestTokenExDetokenizeUrl : ProdTokenExDetokenizeUrl);
    }

    public string SetUpTokenExIfNecessary(HttpClient client, string transactionUrl, TransactionType transactionType) {
      var useTokenExGateway = transactionType == TransactionType.ECheck ? UseECheckTokenExGateway : UseTokenExGateway;
      if (!useTokenExGateway) {
        return transactionUrl;
      }

      if (!RequiresTokenExGateway(transactionType)) {
        return transactionUrl;
      }

      // Headers added to DefaultRequestHeaders apply to every later request sent through this
      // client, not only the current one.
      AddRequestHeaders(client.DefaultRequestHeaders.Add, transactionUrl, paymentSettings.TokenExId, paymentSettings.TokenExApiKey);

      // The caller must send to this URL. When the gateway is off or not required, the original
      // transactionUrl comes back unchanged.
      return paymentSettings.TokenExTestMode ? TestTokenExDetokenizeUrl : ProdTokenExDetokenizeUrl;
    }

    public string SetUpTokenExIfNecessary(HttpRequestMessage message, string transactionUrl, TransactionType transactionType) {
      var useTokenExGateway = transactionType == TransactionType.ECheck ? UseECheckTokenExGateway : UseTokenExGateway;
      if (!useTokenExGateway) {
        return transactionUrl;
      }

      if (!RequiresTokenExGateway(transactionType)) {
        return transactionUrl;
      }

      // Unlike the HttpClient overload, these headers affect only this single message.
      AddRequestHeaders(message.Headers.Add, transactionUrl, paymentSettings.TokenExId, paymentSettings.TokenExApiKey);

      return paymentSettings.TokenExTestMode ? TestTokenExDetokenizeUrl : ProdTokenExDetokenizeUrl;
    }

    public string GeneratePayloadHash(string transactionUrl, TokenExHashType hashType, string payload) {
      var payloadHashUrl = paymentSettings.TokenExTestMode ? TestPayloadHashUrl : ProdPayloadHashUrl;

      // The request has an empty URI, so it relies on the client obtained below for the hash URL.
      // These three headers omit the TX_CacheCvv header that AddRequestHeaders adds.
      var request = new HttpRequestMessage(HttpMethod.Post, string.Empty);
      request.Headers.Add(TransactionUrlHeaderName, transactionUrl);
      request.Headers.Add(TokenExIdHeaderName, paymentSettings.TokenExId);
      request.Headers.Add(ApiKeyHeaderName, paymentSettings.TokenExApiKey);
      try {
        request.Content = new StringContent(payload, Encoding.UTF8, "application/json");

        // hashType is appended after "Type=" as its enum name, and .Result blocks until the
        // response arrives. A failing status is only logged; whether tx_hashValue is present
        // decides the outcome.
        var result = httpClientProvider.GetHttpClient(new Uri($"{payloadHashUrl}{hashType}")).SendAsync(request).Result;
        if (!result.IsSuccessStatusCode) {
          LogHelper.For(this).Error(result.ReasonPhrase);
        }

        if (result.Headers.TryGetValues("tx_hashValue", out var values)) {
          return values?.FirstOrDefault();
        }

        // When the response has no hash, the gateway's tx_message is logged if present, otherwise
        // a fixed text. The caller then gets a generic exception, which the catch below logs again
        // and rethrows.
        var message = result.Headers.TryGetValues("tx_message", out var messages) ? messages?.FirstOrDefault() : "TokenEx payload hashing exception.";
        LogHelper.For(this).Error(message);

        throw new Exception("An unexpected error has occurred.");
      }
      catch (Exception ex) {
        LogHelper.For(this).Error(ex);

        throw;
      }
    }

    public Dtos.TokenExDto GetTokenExDto() {
      return GetTokenExDto(null);
    }

    /// <summary>
    /// Needs a live HTTP context. The origin keeps only the scheme, host and port of the current
    /// request URL, and the timestamp is UTC as fourteen digits. A null token yields the DTO used
    /// before any token exists.
    /// </summary>
    public Dtos.TokenExDto GetTokenExDto(string token) {
      var id = paymentSettings.TokenExId;
      var origin = HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority);
      var timestamp = DateTimeProvider.Current.Now.ToUniversalTime().ToString("yyyyMMddHHmmss");

      return new Dtos.TokenExDto(
        id,
        origin,
        timestamp,
        paymentSettings.TokenExTokenScheme,
        paymentSettings.TokenExClientSecret,
        token);
    }

    public Dtos.TokenExDto GetECheckTokenExDto() {
      return GetECheckTokenExDto(null);
    }

    /// <summary>
    /// Same as GetTokenExDto except that it uses ECheckTokenScheme; the id and client secret are
    /// shared with the card flow.
    /// </summary>
    public Dtos.TokenExDto GetECheckTokenExDto(string token) {
      var id = paymentSettings.TokenExId;
      var origin = HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority);
      var timestamp = DateTimeProvider.Current.Now.ToUniversalTime().ToString("yyyyMMddHHmmss");

      return new Dtos.TokenExDto(
        id,
        origin,
        timestamp,
        paymentSettings.ECheckTokenScheme,
        paymentSettings.TokenExClientSecret,
        token);
    }

    public void SetPciToken(string tokenExToken, Results.SubmitTransactionResult submitTransactionResult) {
      // Only the card switch is checked here. A blank token leaves PciToken as it was.
      if (UseTokenExGateway && !string.IsNullOrWhiteSpace(tokenExToken)) {
        submitTransactionResult.PciToken = tokenExToken;
      }
    }

    /// <summary>
    /// When the gateway is on, the value becomes a placeholder for the gateway to replace, e.g.
    /// "abc" becomes "{{{abc}}}". Without the gateway, the raw value passes through.
    /// </summary>
    public string GetTokenExValue(string propertyValue, bool isCvv = false) {
      if (!UseTokenExGateway) {
        return propertyValue;
      }

      // A blank CVV becomes the fixed placeholder "{{{CVV}}}" rather than the empty "{{{}}}".
      if (isCvv && string.IsNullOrWhiteSpace(propertyValue)) {
        return "{{{CVV}}}";
      }

      return "{{{" + propertyValue + "}}}";
    }

    public string GetECheckTokenExValue(string propertyValue) {
      // Gated by the eCheck setting and has no CVV special case.
      if (!UseECheckTokenExGateway) {
        return propertyValue;
      }

      return "{{{" + propertyValue + "}}}";
    }

    /// <summary>
    /// Runs only when the card switch is on. Two exception shapes are searched for the tx_message
    /// header: SubmitTransactionException with an HTTP response, whose values are joined with ";",
    /// or an inner WebException.
    /// </summary>
    public void HandleTokenExHeaderException(Exception ex, StringBuilder exceptionMessageBuilder) {
      if (!UseTokenExGateway) {
        return;
      }

      string tokenExErrorMessage = null;

      if (ex is Exceptions.SubmitTransactionException submitTransactionException) {
        if (submitTransactionException.Response?.Headers?.Contains(TokenExMessageHeaderName) == true) {
          tokenExErrorMessage = string.Join(";", submitTransactionException.Response.Headers.GetValues(TokenExMessageHeaderName));
        }
      }
      else if (ex.InnerException is WebException webException) {
        if (webException.Response?.Headers?.AllKeys.Contains(TokenExMessageHeaderName) == true) {
          tokenExErrorMessage = webException.Response.Headers[TokenExMessageHeaderName];
        }
      }

      // Nothing is appended or logged when neither shape yields non-blank text.
      if (tokenExErrorMessage.IsNotBlank()) {
        exceptionMessageBuilder.AppendLine($"TokenEx Exception: {tokenExErrorMessage}");
        LogHelper.For(this).Error(tokenExErrorMessage, ex);
      }
    }

    /// <summary>
    /// Only these five transaction types are rerouted. Any other type is sent to its own URL with
    /// no gateway headers.
    /// </summary>
    private static bool RequiresTokenExGateway(TransactionType transactionType) {
      switch (transactionType) {
        case TransactionType.Authorization:
        case TransactionType.Sale:
        case TransactionType.StorePaymentProfile:
        case TransactionType.ThreeDSAuthentication:
        case TransactionType.ECheck:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Sends one POST per token through a single shared client. A failed status or an exception is
    /// logged, and the loop goes on to the next token, so callers get no report of which deletions
    /// failed. An empty sequence sends nothing.
    /// </summary>
    public void DeleteTokens(System.Collections.Generic.IEnumerable<string> tokens) {
      var deleteTokenUrl = paymentSettings.TokenExTestMode ? TestTokenExDeleteTokenUrl : ProdTokenExDeleteTokenUrl;
      var tokenExApiKey = paymentSettings.TokenExApiKey;
      var tokenExId = paymentSettings.TokenExId;

      var httpClient = httpClientProvider.GetHttpClient(new Uri(deleteTokenUrl));

      foreach (var token in tokens) {
        // The credentials travel in the JSON body here, not in headers as on the detokenize calls.
        var body = Newtonsoft.Json.JsonConvert.SerializeObject(new {
          TokenExAuthenticationKey = tokenExApiKey,
          TokenExID = tokenExId,
          Token = token
        });

        try {
          var response = httpClient
            .PostAsync(
              string.Empty,
              new StringContent(body, Encoding.UTF8, "application/json"))
            .Result;

          if (!response.IsSuccessStatusCode) {
            LogHelper.For(this).Error(response.ReasonPhrase);
          }
        }
        catch (Exception ex) {
          LogHelper.For(this).Error(ex);
        }
      }
    }

    /// <summary>
    /// Taking the add delegate lets one header set serve HttpClient defaults, request messages and
    /// WCF HTTP properties alike.
    /// </summary>
    private static void AddRequestHeaders(Action<string, string> add, string transactionUrl, string tokenExId, string tokenExApiKey) {
      add(TransactionUrlHeaderName, transactionUrl);
      add(TokenExIdHeaderName, tokenExId);
      add(ApiKeyHeaderName, tokenExApiKey);
      add(CacheCvvHeaderName, CacheCvvHeaderValue);
    }

    /// <summary>
    /// Runs on every outgoing WCF message and stamps the four gateway headers onto its HTTP
    /// transport property.
    /// </summary>
    internal class AddTokenExHeadersInspector : IClientMessageInspector {
      private readonly PaymentSettings paymentSettings;
      private readonly string originalUri;

      public AddTokenExHeadersInspector(PaymentSettings paymentSettings, string originalUri) {
        this.paymentSettings = paymentSettings;
        this.originalUri = originalUri;
      }

      public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel) {
        // A message may arrive without an HTTP property. One is created so the cast below and the
        // header writes have an object to work on.
        if (!request.Properties.ContainsKey(HttpRequestMessageProperty.Name)) {
          request.Properties.Add(HttpRequestMessageProperty.Name, new HttpRequestMessageProperty());
        }

        var requestProperty = (HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name];

        AddRequestHeaders(requestProperty.Headers.Add, originalUri, paymentSettings.TokenExId, paymentSettings.TokenExApiKey);

        // No correlation state is needed because AfterReceiveReply does nothing.
        return null;
      }

      public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState) { }
    }

    /// <summary>
    /// Hooks only the client side. It adds one inspector per applied endpoint and leaves binding,
    /// dispatch and validation untouched.
    /// </summary>
    private class AddTokenExHeadersBehavior : IEndpointBehavior {
      private readonly PaymentSettings paymentSettings;
      private readonly string originalUri;

      public AddTokenExHeadersBehavior(PaymentSettings paymentSettings, string originalUri) {
        this.paymentSettings = paymentSettings;
        this.originalUri = originalUri;
      }

      public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) {
        clientRuntime.ClientMessageInspectors.Add(new AddTokenExHeadersInspector(paymentSettings, originalUri));
      }

      public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

      public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

      public void Validate(ServiceEndpoint endpoint) { }
    }
  }
}
