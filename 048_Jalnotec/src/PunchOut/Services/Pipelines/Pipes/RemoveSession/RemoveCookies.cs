/*
 * Expires every cookie the current request carries by writing each name back on the response with
 * an empty value and a past expiry date.
 */
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Microsoft.AspNetCore.Http;
using Microsoft.Net.Http.Headers;
using System;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.RemoveSession
{
    public sealed class RemoveCookies : IPipe<RemoveSessionParameter, RemoveSessionResult>, IMultiInstanceDependency
    {
        /// <inheritdoc />
        public int Order => 200;

        /// <inheritdoc />
        public RemoveSessionResult Execute(IUnitOfWork unitOfWork, RemoveSessionParameter parameter, RemoveSessionResult result)
        {
            var context = HttpContextProvider.Current.HttpContext;
            // A request without cookies leaves the loop with nothing to do.
            foreach (var cookie in context.Request.GetTypedHeaders().Cookie)
            {
                // The expiry is midnight of the current day minus ten days, which browsers treat
                // as a deleted cookie. SameSite is set to Lax on each overwrite.
                context.Response.Cookies.Append(cookie.Name.ToString(), string.Empty, new CookieOptions
                {
                    Expires = DateTimeProvider.Current.Now.Date.Subtract(TimeSpan.FromDays(10)),
                    SameSite = Microsoft.AspNetCore.Http.SameSiteMode.Lax
                });
            }

            return result;
        }
    }
}
