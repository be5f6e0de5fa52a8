/*
 * Serves stored HTML redirects. The action looks up the current request URL through the redirect
 * pipeline and answers 404 when nothing matches. Otherwise it sends the client to the new URL,
 * either by a permanent redirect or, for AJAX requests, through a view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Jalnotec.Common;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Routing.Pipelines;
using Jalnotec.WebFramework.Routing.Pipelines.Parameters;

namespace Jalnotec.ContentLibrary.Controllers
{
    public class SharedController : BaseController
    {
        protected readonly IHtmlRedirectPipeline HtmlRedirectPipeline;

        public SharedController(IUnitOfWorkFactory unitOfWorkFactory, IHtmlRedirectPipeline htmlRedirectPipeline)
            : base(unitOfWorkFactory)
        {
            HtmlRedirectPipeline = htmlRedirectPipeline;
        }

        public ActionResult Redirect()
        {
            var result = HtmlRedirectPipeline.GetByUri(new GetByUriParameter() { Uri = this.Request.ActualUrl() });
            // A non-success result code and a null redirect are treated alike: both become an
            // HttpException with status 404.
            if (result.ResultCode != Core.Services.ResultCode.Success || result.HtmlRedirect == null)
            {
                throw new HttpException((int)System.Net.HttpStatusCode.NotFound, "Page Not Found");
            }

            LogHelper.For(this).Debug($"HtmlRedirect matched. Redirecting from '{result.HtmlRedirect.OldUrl}' to '{result.HtmlRedirect.NewUrl}'.");


            // AJAX callers get a rendered view with the target in ViewBag.RedirectUrl instead of a
            // 301 response.
            if (this.Request.IsAjaxRequest())
            {
                this.ViewBag.RedirectUrl = result.HtmlRedirect.NewUrl;
                return View("~/SystemResources/Views/Shared/Redirect.cshtml");
            }

            // RedirectPermanent answers with HTTP 301 to the stored new URL.
            return this.RedirectPermanent(result.HtmlRedirect.NewUrl);
        }
    }
}
