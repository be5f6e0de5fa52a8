/*
 * Ends a PunchOut session on the browser side by expiring every cookie the request carried, not
 * only the session-id cookie. Each cookie is sent back with a past expiry and no value.
 */
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using System.Web;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.RemoveSession
{
    public sealed class RemoveCookies : IPipe<RemoveSessionParameter, RemoveSessionResult>, IMultiInstanceDependency
    {
        public int Order { get; } = 200;

        public RemoveSessionResult Execute(IUnitOfWork unitOfWork, RemoveSessionParameter parameter, RemoveSessionResult result)
        {
            var httpContext = HttpContextProvider.Current.HttpContext;
            foreach (string name in httpContext.Request.Cookies.AllKeys)
            {
                HttpCookie cookie = httpContext.Request.Cookies[name];
                // Drops any response cookie of that name queued earlier in the request, so only
                // the expired copy below is sent.
                httpContext.Response.Cookies.Remove(name);
                if (cookie != null)
                {
                    // Sets the expiry to midnight of today minus ten days, which is always in the
                    // past whatever the time of day.
                    cookie.Expires = DateTimeProvider.Current.Now.Date.AddDays(-10.0);
                    cookie.Value = null;
                    // Mono's System.Web has no SameSite (a method that names it fails there).
                    if (Jalnotec.Plugins.Utilities.CookieManager.HasSameSite)
                    {
                        SetSameSiteLax(cookie);
                    }

                    // SetCookie puts the expired copy on the response under the same name.
                    httpContext.Response.SetCookie(cookie);
                }
            }

            return result;
        }

        private static void SetSameSiteLax(HttpCookie cookie)
        {
            cookie.SameSite = SameSiteMode.Lax;
        }
    }
}
