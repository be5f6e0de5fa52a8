namespace Jalnotec.Core.WebApi
{
    using System.Net.Http;
    using System.Web.Http;

    using Jalnotec.Core.WebApi.Interfaces;

    /// <summary>
    /// A value of the request's route (e.g. "cartid" of api/v1/carts/{cartId}), by a name in any case, or
    /// null when the route has none.
    /// </summary>
    public class RouteDataProvider : IRouteDataProvider
    {
        public string GetRouteValue(HttpRequestMessage request, string name)
        {
            object value = null;
            request.GetRouteData()?.Values.TryGetValue(name, out value);
            return value?.ToString();
        }
    }
}
