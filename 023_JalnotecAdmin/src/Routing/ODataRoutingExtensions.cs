namespace Jalnotec.Admin.Routing
{
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Dispatcher;

    public static class ODataRoutingExtensions
    {
        /// <summary>
        /// The handler of the admin OData route: it hands the request to the route's controller.
        /// </summary>
        public static HttpMessageHandler CreateODataRouting(this HttpConfiguration config)
        {
            return new HttpControllerDispatcher(config);
        }
    }
}
