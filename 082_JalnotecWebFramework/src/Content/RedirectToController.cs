/*
 * Sends the browser to a page chosen by content type name, either with an HTTP redirect or with a
 * small script. The script form suits responses that a browser runs as HTML. Both forms build the
 * target in GetUrl, which resolves the type and carries over the current query string. The two
 * sign-in actions write scripts to fixed paths and forward the query string unchanged.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Jalnotec.WebFramework.Content.Providers;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.WebFramework.Content
{
    public class RedirectToController : BaseController
    {
        protected readonly IUrlProvider UrlProvider;
        protected readonly IContentItemTypeProvider ContentItemTypeProvider;

        public RedirectToController(IUnitOfWorkFactory unitOfWorkFactory, IContentItemTypeProvider contentItemTypeProvider, IUrlProvider urlProvider) : base(unitOfWorkFactory)
        {
            this.UrlProvider = urlProvider;
            this.ContentItemTypeProvider = contentItemTypeProvider;
        }

        public ActionResult Index(string pageType)
        {
            var url = this.GetUrl(pageType);
            // Issues a standard HTTP redirect to the resolved URL.
            return Redirect(url);
        }

        public ActionResult JsRedirect(string pageType)
        {
            var url = this.GetUrl(pageType);
            // JavaScriptStringEncode escapes the URL so it can sit inside the single-quoted script
            // string.
            var redirectScript = "<script>window.location.href = '" + HttpUtility.JavaScriptStringEncode(url) + "';</script>";
            return Content(redirectScript);
        }

        public ActionResult SpireSignInPage()
        {
            // Only the query string is carried over; the target path is fixed.
            var redirectScript = $"<script>window.location.href = '/RedirectTo/SignInPage?{HttpUtility.JavaScriptStringEncode(this.Request.QueryString.ToString())}';</script>";
            return Content(redirectScript);
        }

        public ActionResult AdminSignInPage()
        {
            var redirectScript = $"<script>window.location.href = '/admin/signin?{HttpUtility.JavaScriptStringEncode(this.Request.QueryString.ToString())}';</script>";
            return Content(redirectScript);
        }

        /// <summary>
        /// IUrlProvider.GetUrl is generic, and the type is only known at run time from the class
        /// name. It is therefore made concrete by reflection and called with no arguments; its
        /// result is cast with as, giving null if it isn't a string.
        /// </summary>
        private string GetUrl(string pageType)
        {
            var type = ContentItemTypeProvider.GetTypeForClassName(pageType);
            var url = typeof(IUrlProvider)
                .GetMethod(nameof(UrlProvider.GetUrl))
                .MakeGenericMethod(type)
                .Invoke(UrlProvider, null) as string;

            // Example: a resolved "/cart" with query "a=1&b=2" becomes "/cart?a=1&b=2"; with no
            // query the URL is left as is.
            if (this.Request.QueryString.Count > 0)
            {
                url += $"?{this.Request.QueryString}";
            }

            return url;
        }
    }
}
