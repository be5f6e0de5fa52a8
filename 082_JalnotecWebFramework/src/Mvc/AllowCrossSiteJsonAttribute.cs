/*
 * Adds CORS response headers before an action runs when the request's referrer origin appears in
 * the comma-separated CorsOrigin security setting. Child actions and requests without a usable
 * referrer are left unchanged.
 */
using System;
using System.Linq;
using System.Web.Mvc;

using Jalnotec.Common.Extensions;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.WebFramework.Mvc
{
    public class AllowCrossSiteJsonAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (filterContext.IsChildAction)
            {
                return;
            }

            var origins = SettingsGroupProvider.Current.Get<SecuritySettings>()
                .CorsOrigin?.Split(',');

            var referrer = filterContext.RequestContext.HttpContext.GetUrlReferrer().GetLeftPart(System.UriPartial.Authority);
            if (referrer.IsBlank())
            {
                return;
            }

            // Split entries are not trimmed, so a space after a comma becomes part of that origin.
            // Matching ignores case, and the configured spelling is the one echoed back.
            var origin = origins?.FirstOrDefault(o => o.EqualsIgnoreCase(referrer));
            if (origin != null)
            {
                void AddHeader(string key, string value)
                {
                    filterContext.RequestContext.HttpContext.Response.AddHeader(key, value);
                }

                // The matched origin is echoed instead of "*" because browsers reject a wildcard
                // origin when credentials are allowed.
                AddHeader("Access-Control-Allow-Origin", origin);
                AddHeader("Access-Control-Allow-Headers", "*");
                AddHeader("Access-Control-Allow-Credentials", "true");
            }

            base.OnActionExecuting(filterContext);
        }
    }
}
