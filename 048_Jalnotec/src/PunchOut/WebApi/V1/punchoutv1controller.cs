/*
 * Receives cXML punchout traffic: setup, profile transaction and order requests arrive as POST
 * bodies, while session and requisition requests arrive as GET queries. Each action gives the base
 * ExecuteAsync its mapper, the matching PunchOutService method and the raw input. The Execute
 * override then reshapes the base result: an OK session model becomes a redirect, an OK
 * requisition model becomes an HTML page, and everything else is written as an XML body. Any
 * result that does not carry an expected model becomes a cXML document reporting status code 500.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using System.Xml;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.PunchOut.Services;
using Jalnotec.PunchOut.WebApi.V1.ApiModels;
using Jalnotec.PunchOut.WebApi.V1.Mappers.Interfaces;
using Microsoft.AspNetCore.Mvc;

namespace Jalnotec.PunchOut.WebApi.V1
{
    using System;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Extensions;

    public class PunchOutV1Controller : BaseApiController
    {
        /// <summary>
        /// Its methods are passed as the Func whose parameter and result types match what the
        /// paired mapper's MapParameter returns and MapResult accepts.
        /// </summary>
        private readonly IPunchOutService punchOutService;
        private readonly ISetupRequestMapper setupRequestMapper;
        private readonly ISessionRequestMapper sessionRequestMapper;
        private readonly IProfileTransactionRequestMapper profileTransactionRequestMapper;
        private readonly IPoRequisitionMapper poRequisitionMapper;
        private readonly IOrderRequestMapper orderRequestMapper;

        public PunchOutV1Controller(
            ICookieManager cookieManager,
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

        /// <summary>
        /// The whole POST body is read as one string and mapped into the setup request's Xml.
        /// </summary>
        [Route("api/v1/punchout/setuprequest")]
        [HttpPost]
        public async Task<IActionResult> SetupRequestAsync(HttpRequestMessage request)
        {
            return await this.ExecuteAsync<ISetupRequestMapper, string, Services.Parameters.SetupRequestParameter, Services.Results.SetupRequestResult, SetupRequestModel>(
                this.setupRequestMapper,
                this.punchOutService.SetupRequest,
                await this.GetContentAsync(request));
        }
        
        /// <summary>
        /// The punchoutsessionid query value is bound by name, and a successful result ends as a
        /// redirect rather than XML.
        /// </summary>
        [Route("api/v1/punchout/sessionrequest")]
        [HttpGet]
        public Task<IActionResult> SessionRequestAsync([FromUri]string punchoutsessionid)
        {
            return this.ExecuteAsync<ISessionRequestMapper, string, Services.Parameters.SessionRequestParameter, Services.Results.SessionRequestResult, SessionRequestModel>(
                this.sessionRequestMapper,
                this.punchOutService.SessionRequest,
                punchoutsessionid);
        }

        [Route("api/v1/punchout/profiletransactionrequest")]
        [HttpPost]
        public async Task<IActionResult> ProfileTransactionRequestAsync(HttpRequestMessage request)
        {
            return await this.ExecuteAsync<IProfileTransactionRequestMapper, string, Services.Parameters.ProfileTransactionRequestParameter, Services.Results.ProfileTransactionRequestResult, ProfileTransactionRequestModel>(
                this.profileTransactionRequestMapper,
                this.punchOutService.ProfileTransactionRequest,
                await this.GetContentAsync(request));
        }

        /// <summary>
        /// operation defaults to empty, which is what arrives when the redirect navigation filter
        /// sends a shopper here without a query; a successful result is returned as HTML.
        /// </summary>
        [Route("api/v1/punchout/porequisition")]
        [HttpGet]
        public Task<IActionResult> PoRequisitionAsync([FromUri]string operation = "")
        {
            return this.ExecuteAsync<IPoRequisitionMapper, string, Services.Parameters.PoRequisitionParameter, Services.Results.PoRequisitionResult, PoRequisitionModel>(
                this.poRequisitionMapper,
                this.punchOutService.PoRequisition,
                operation);
        }

        [Route("api/v1/punchout/orderrequest")]
        [HttpPost]
        public async Task<IActionResult> OrderRequestAsync(HttpRequestMessage request)
        {
            return await this.ExecuteAsync<IOrderRequestMapper, string, Services.Parameters.OrderRequestParameter, Services.Results.OrderRequestResult, OrderRequestModel>(
                this.orderRequestMapper,
                this.punchOutService.OrderRequest,
                await this.GetContentAsync(request));
        }

        /// <summary>
        /// Runs the base pipeline first, then picks the response shape from the type of the result
        /// and of the model it holds.
        /// </summary>
        public override IActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(
            TMapper mapper, 
            Func<TServiceParameter, TServiceResult> serviceMethod, 
            TApiParameter apiParameter)
        {
            var httpActionResult = base.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);

            // Only an OkObjectResult can become a redirect or HTML; the XML models are looked for
            // inside a CreatedResult in GetXml.
            if (httpActionResult is OkObjectResult okObjectResult)
            {
                if (okObjectResult.Value is SessionRequestModel)
                {
                    return this.Redirect(okObjectResult); // cxml session requests require that a redirect is returned
                }

                if (okObjectResult.Value is PoRequisitionModel)
                {
                    return this.Html(okObjectResult); // cxml shopping portal navigation requests require that an html response is returned
                }
            }

            // Every remaining case, successful or not, is written by Xml.
            return this.Xml(httpActionResult);
        }

        private IActionResult Redirect(IActionResult httpActionResult)
        {
            // GetRedirectUrl falls back to an empty string, but Execute calls this only after
            // confirming the value is a SessionRequestModel.
            var redirectUrl = GetRedirectUrl(httpActionResult);

            return this.Redirect(redirectUrl);
        }

        private static string GetRedirectUrl(IActionResult httpActionResult)
        {
            if (httpActionResult is OkObjectResult okObjectResult && okObjectResult.Value is SessionRequestModel model)
            {
                return model.RedirectUrl;
            }

            return string.Empty;
        }

        /// <summary>
        /// Wraps the page text in a response message with a text/html content type and returns it
        /// through ResponseMessage.
        /// </summary>
        private IActionResult Html(IActionResult httpActionResult)
        {
            var htmlReponse = GetHtml(httpActionResult);

            var response = new HttpResponseMessage { Content = new StringContent(htmlReponse) };
            response.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("text/html");

            return this.ResponseMessage(response);
        }

        /// <summary>
        /// Returns empty text when the result is not an OK requisition model; Execute checks for
        /// that model before calling Html.
        /// </summary>
        private static string GetHtml(IActionResult httpActionResult)
        {
            if (httpActionResult is OkObjectResult okObjectResult && okObjectResult.Value is PoRequisitionModel orderRequestModel)
            {
                return orderRequestModel.Html;
            }

            return string.Empty;
        }

        /// <summary>
        /// The HTTP status is always 200 with an application/xml body, so an error document travels
        /// as a 200 response whose cXML Status element carries code 500.
        /// </summary>
        private IActionResult Xml(IActionResult httpActionResult)
        {
            var xmlReponse = GetXml(httpActionResult);
            return new ContentResult
            {
                Content = xmlReponse,
                ContentType = "application/xml",
                StatusCode = 200
            };
        }

        /// <summary>
        /// Reads Xml from a CreatedResult that holds a setup, profile transaction or order request
        /// model; any other result falls through to the error document.
        /// </summary>
        private static string GetXml(IActionResult httpActionResult)
        {
            if (httpActionResult is CreatedResult createdResult)
            {
                if (createdResult.Value is SetupRequestModel setupRequestModel)
                {
                    return setupRequestModel.Xml;
                }

                if (createdResult.Value is ProfileTransactionRequestModel profileTransactionRequestModel)
                {
                    return profileTransactionRequestModel.Xml;
                }

                if (createdResult.Value is OrderRequestModel orderRequestModel)
                {
                    return orderRequestModel.Xml;
                }
            }
            
            var message = "Unhandled Exception";

            // Reads a public Message property by reflection, so any JSON value with a string
            // Message supplies the text. A null value, a missing property or a non-string value
            // keeps the default.
            if (httpActionResult is JsonResult jsonResult && jsonResult.Value?.GetType().GetProperty("Message")?.GetValue(jsonResult.Value) is string errorMessage)
            {
                message = errorMessage;
            }

            return CreateUnhandledExceptionCxmlMessage(message);
        }
        
        /// <summary>
        /// Builds a standalone cXML response document that reports status 500, with the given
        /// message as its text attribute.
        /// </summary>
        private static string CreateUnhandledExceptionCxmlMessage(string message)
        {
            var xml = new StringBuilder();

            var xmlWriter = XmlWriter.Create(xml, new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8
            });

            xmlWriter.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            xmlWriter.WriteStartElement("cXML");
            // The reserved xml prefix yields an xml:lang attribute with the value en-US.
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // payloadID joins the current tick count, an @ and the request host; for example,
            // ticks 12345 with no HttpContext give a null host and the value 12345@.
            xmlWriter.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks + "@" + HttpContextProvider.Current.HttpContext?.Request.ActualUrl().Host);
            // The date provider's local clock time followed by its offset suffix, such as +02:00.
            xmlWriter.WriteAttributeString("timestamp", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));
            // Status sits inside Response, which sits inside cXML, and the three WriteEndElement
            // calls close them in that reverse order.
            xmlWriter.WriteStartElement("Response");
            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", "500");
            xmlWriter.WriteAttributeString("text", message);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            // Flushing and closing push all buffered output into the StringBuilder before it is
            // read.
            xmlWriter.Flush();
            xmlWriter.Close();

            return xml.ToString();
        }

        /// <summary>
        /// Reads the body of the controller's current Request as text, which the POST actions pass
        /// on as the raw cXML.
        /// </summary>
        private Task<string> GetContentAsync(HttpRequestMessage request)
        {
            return this.Request.Content.ReadAsStringAsync();
        }
    }
}
