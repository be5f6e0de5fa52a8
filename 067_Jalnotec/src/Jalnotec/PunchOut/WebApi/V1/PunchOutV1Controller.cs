/*
 * Exposes five punch-out endpoints and routes each one through a shared generic pipeline. Each
 * endpoint passes its raw request body or query value, a mapper and a punch-out service method to
 * that pipeline, which maps the input to a service parameter, calls the service and maps the
 * result to an API model. The overridden Execute then reshapes that result according to its exact
 * runtime type. Session results become redirects and requisition results become an HTML page.
 * Every other result is returned as an XML document; error results are rewrapped as a cXML
 * Response with status 500 that carries the error message.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Results;
using System.Xml;

using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.PunchOut.Services;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.WebApi.V1.ApiModels;
using Jalnotec.PunchOut.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.PunchOut.WebApi.V1
{
    public class PunchOutV1Controller : BaseApiController
    {
        private readonly IPunchOutService punchOutService;

        /// <summary>
        /// There is one mapper per endpoint, and each is handed to the pipeline together with the
        /// service method it pairs with.
        /// </summary>
        private readonly ISetupRequestMapper setupRequestMapper;
        private readonly ISessionRequestMapper sessionRequestMapper;
        private readonly IProfileTransactionRequestMapper profileTransactionRequestMapper;
        private readonly IPoRequisitionMapper poRequisitionMapper;
        private readonly IOrderRequestMapper orderRequestMapper;

        /// <summary>
        /// The cookie manager is only forwarded to the base controller and is not kept here.
        /// </summary>
        public PunchOutV1Controller(ICookieManager cookieManager,
            IPunchOutService punchOutService,
            ISetupRequestMapper setupRequestMapper,
            ISessionRequestMapper sessionRequestMapper,
            IProfileTransactionRequestMapper profileTransactionRequestMapper,
            IPoRequisitionMapper poRequisitionMapper,
            IOrderRequestMapper orderRequestMapper)
            : base(cookieManager)
        {
            this.punchOutService = punchOutService;

            this.setupRequestMapper = setupRequestMapper;
            this.sessionRequestMapper = sessionRequestMapper;
            this.profileTransactionRequestMapper = profileTransactionRequestMapper;
            this.poRequisitionMapper = poRequisitionMapper;
            this.orderRequestMapper = orderRequestMapper;
        }

        [Route("api/v1/punchout/setuprequest"), HttpPost]
        public async Task<IHttpActionResult> SetupRequestAsync(HttpRequestMessage request)
        {
            // The body is read fully as a string before the pipeline runs, so that string becomes
            // the API parameter. The generic arguments select the mapper, the service parameter
            // and result types, and the API model.
            return await ExecuteAsync<ISetupRequestMapper, string, SetupRequestParameter, SetupRequestResult, SetupRequestModel>(setupRequestMapper, punchOutService.SetupRequest, await GetContentAsync(request));
        }

        [Route("api/v1/punchout/sessionrequest"), HttpGet]
        public Task<IHttpActionResult> SessionRequestAsync([FromUri] string punchoutsessionid)
        {
            return ExecuteAsync<ISessionRequestMapper, string, SessionRequestParameter, SessionRequestResult, SessionRequestModel>(sessionRequestMapper, punchOutService.SessionRequest, punchoutsessionid);
        }

        [Route("api/v1/punchout/profiletransactionrequest"), HttpPost]
        public async Task<IHttpActionResult> ProfileTransactionRequestAsync(HttpRequestMessage request)
        {
            return await ExecuteAsync<IProfileTransactionRequestMapper, string, ProfileTransactionRequestParameter, ProfileTransactionRequestResult, ProfileTransactionRequestModel>(profileTransactionRequestMapper, punchOutService.ProfileTransactionRequest, await GetContentAsync(request));
        }

        [Route("api/v1/punchout/porequisition"), HttpGet]
        public Task<IHttpActionResult> PoRequisitionAsync([FromUri] string operation = "")
        {
            return ExecuteAsync<IPoRequisitionMapper, string, PoRequisitionParameter, PoRequisitionResult, PoRequisitionModel>(poRequisitionMapper, punchOutService.PoRequisition, operation);
        }

        [Route("api/v1/punchout/orderrequest"), HttpPost]
        public async Task<IHttpActionResult> OrderRequestAsync(HttpRequestMessage request)
        {
            return await ExecuteAsync<IOrderRequestMapper, string, OrderRequestParameter, OrderRequestResult, OrderRequestModel>(orderRequestMapper, punchOutService.OrderRequest, await GetContentAsync(request));
        }

        /// <summary>
        /// Results are matched with GetType equality rather than is, so only these exact closed
        /// generic types are recognised. Anything unmatched, including error results, falls through
        /// to Xml.
        /// </summary>
        public override IHttpActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(TMapper mapper, Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter)
        {
            var result = base.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);

            if (result.GetType() == typeof(OkNegotiatedContentResult<SessionRequestModel>))
            {
                return Redirect(result);
            }

            if (result.GetType() == typeof(OkNegotiatedContentResult<PoRequisitionModel>))
            {
                return Html(result);
            }

            return Xml(result);
        }

        /// <summary>
        /// GetRedirectUrl returns an empty string for any type other than a session result, and
        /// that empty string is then passed to the base Redirect.
        /// </summary>
        private IHttpActionResult Redirect(IHttpActionResult httpActionResult)
        {
            var redirectUrl = GetRedirectUrl(httpActionResult);
            return Redirect(redirectUrl);
        }

        private static string GetRedirectUrl(IHttpActionResult httpActionResult)
        {
            if (httpActionResult.GetType() == typeof(OkNegotiatedContentResult<SessionRequestModel>))
            {
                return ((OkNegotiatedContentResult<SessionRequestModel>)httpActionResult).Content.RedirectUrl;
            }

            return string.Empty;
        }

        private IHttpActionResult Html(IHttpActionResult httpActionResult)
        {
            var html = GetHtml(httpActionResult);

            // A newly created HttpResponseMessage has status 200 OK, so the HTML page is always
            // sent as a success.
            var response = new HttpResponseMessage {Content = new StringContent(html)};

            // Replacing the header drops the charset parameter that StringContent had added to its
            // default content type.
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("text/html");

            return ResponseMessage(response);
        }

        private static string GetHtml(IHttpActionResult httpActionResult)
        {
            if (httpActionResult.GetType() == typeof(OkNegotiatedContentResult<PoRequisitionModel>))
            {
                return ((OkNegotiatedContentResult<PoRequisitionModel>)httpActionResult).Content.Html;
            }

            return string.Empty;
        }

        /// <summary>
        /// The XML string is parsed so that its root element can be written by the XML formatter. A
        /// malformed string makes LoadXml throw. The status is forced to 200, so a base result that
        /// was Created (201) or an error is still sent as 200 here.
        /// </summary>
        private IHttpActionResult Xml(IHttpActionResult httpActionResult)
        {
            var xml = GetXml(httpActionResult);

            var document = new XmlDocument();
            document.LoadXml(xml);
            return Content(HttpStatusCode.OK, document.DocumentElement, Configuration.Formatters.XmlFormatter);
        }

        /// <summary>
        /// Each created-content model supplies ready-made XML. For known error results, only the
        /// message is kept and wrapped in cXML. For example, a BadRequestErrorMessageResult with
        /// message "bad" produces a Status element with code 500 and text "bad". Any other type
        /// yields the text "Unhandled Exception".
        /// </summary>
        private static string GetXml(IHttpActionResult httpActionResult)
        {
            var type = httpActionResult.GetType();

            if (type == typeof(CreatedNegotiatedContentResult<SetupRequestModel>))
            {
                return ((CreatedNegotiatedContentResult<SetupRequestModel>)httpActionResult).Content.Xml;
            }

            if (type == typeof(CreatedNegotiatedContentResult<ProfileTransactionRequestModel>))
            {
                return ((CreatedNegotiatedContentResult<ProfileTransactionRequestModel>)httpActionResult).Content.Xml;
            }

            if (type == typeof(CreatedNegotiatedContentResult<OrderRequestModel>))
            {
                return ((CreatedNegotiatedContentResult<OrderRequestModel>)httpActionResult).Content.Xml;
            }

            var message = type == typeof(NotFoundWithMessageActionResult)
                ? ((NotFoundWithMessageActionResult)httpActionResult).Message
                : type == typeof(ForbiddenWithMessageActionResult) 
                    ? ((ForbiddenWithMessageActionResult)httpActionResult).Message 
                    : type == typeof(BadRequestErrorMessageResult) 
                        ? ((BadRequestErrorMessageResult)httpActionResult).Message 
                        : "Unhandled Exception";

            return CreateUnhandledExceptionCxmlMessage(message);
        }

        /// <summary>
        /// Writes a minimal cXML document: a DOCTYPE, a cXML root carrying language, payloadID and
        /// timestamp attributes, and a Response holding a single Status element.
        /// </summary>
        private static string CreateUnhandledExceptionCxmlMessage(string message)
        {
            var stringBuilder = new StringBuilder();
            // The writer reports UTF-8, so the declaration states the encoding the reply is sent in.
            var writer = XmlWriter.Create(new Utf8StringWriter(stringBuilder), new XmlWriterSettings { Indent = true, OmitXmlDeclaration = false, Encoding = Encoding.UTF8 });
            writer.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            writer.WriteStartElement("cXML");
            // The "xml" prefix with an empty namespace argument makes the writer emit the reserved
            // xml:lang attribute.
            writer.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // The payloadID is the provider's current ticks, then "@", then the request host.
            // Without an HttpContext, the null-conditional leaves the host part empty, so the
            // value ends at "@".
            writer.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks.ToString() + "@" + HttpContextProvider.Current.HttpContext?.Request.ActualUrl().Host);
            // The date, time and offset all come from the provider's local Now.
            writer.WriteAttributeString("timestamp", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));
            writer.WriteStartElement("Response");
            writer.WriteStartElement("Status");
            // Not-found, forbidden and bad-request messages are all reported with the same code
            // 500.
            writer.WriteAttributeString("code", "500");
            writer.WriteAttributeString("text", message);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            // The writer is flushed and closed before ToString, so the builder holds the whole
            // document, including the closing tags.
            writer.Flush();
            writer.Close();

            return stringBuilder.ToString();
        }

        /// <summary>
        /// The whole body is buffered as a string, and StringContent decoding follows the charset
        /// the request declares.
        /// </summary>
        private Task<string> GetContentAsync(HttpRequestMessage request)
        {
            return request.Content.ReadAsStringAsync();
        }
    }
}
