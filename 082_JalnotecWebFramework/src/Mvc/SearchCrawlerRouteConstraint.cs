/*
 * Route constraint that matches when the request's User-Agent contains one of a fixed list of
 * crawler or tool words, ignoring case; a missing or empty agent never matches.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.Routing;

    public class SearchCrawlerRouteConstraint : IRouteConstraint
    {
        #region Public Methods

        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            string userAgent = httpContext.Request.UserAgent;

            if (string.IsNullOrEmpty(userAgent))
            {
                return false;
            }

            // Unanchored, so any substring counts: "Googlebot/2.1" matches through "bot".
            return Regex.IsMatch(userAgent, "bot|crawler|baiduspider|80legs|ia_archiver|voyager|curl|wget|yahoo! slurp|mediapartners-google|google-inspectiontool|facebook|sprout social", RegexOptions.IgnoreCase);
        }

        #endregion
    }
}
