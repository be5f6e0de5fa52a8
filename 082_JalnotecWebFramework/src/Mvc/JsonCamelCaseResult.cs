/*
 * An action result that writes Data to the response as JSON, produced by ToJson(true), with
 * content type application/json. GET requests are refused when the behaviour is DenyGet. The
 * single-argument constructor allows GET.
 */
using System;
using System.Web.Mvc;

namespace Jalnotec.WebFramework.Mvc
{
    public class JsonCamelCaseResult : ActionResult
    {
        public JsonCamelCaseResult(object data, JsonRequestBehavior jsonRequestBehavior)
        {
            this.Data = data;
            this.JsonRequestBehavior = jsonRequestBehavior;
        }

        public JsonCamelCaseResult(object data):
            this(data, JsonRequestBehavior.AllowGet)
        {
        }

        public object Data { get; set; }

        public JsonRequestBehavior JsonRequestBehavior { get; set; }

        public override void ExecuteResult(ControllerContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof (context));
            }

            // The check runs before anything is written to the response, and the HTTP method is
            // compared ignoring case.
            if (this.JsonRequestBehavior == JsonRequestBehavior.DenyGet && string.Equals(context.HttpContext.Request.HttpMethod, "GET", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("This request has been blocked because sensitive information could be disclosed to third party web sites when this is used in a GET request. To allow GET requests, set JsonRequestBehavior to AllowGet.");
            }

            var response = context.HttpContext.Response;
            response.ContentType = "application/json";

            // With null Data the content type is still set, but the body stays empty.
            if (this.Data == null)
            {
                return;
            }

            response.Write(this.Data.ToJson(true));
        }
    }
}
