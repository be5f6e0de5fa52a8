namespace Jalnotec.Tests.Cart
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Http;
    using System.Web.Http.Controllers;
    using System.Web.Http.Routing;
    using Jalnotec.Core.WebApi;
    using Jalnotec.RealTimeInventory.WebApi.V1;
    using Xunit;

    /// <summary>
    /// The real-time inventory controller overrides the base controller's generic Execute; at its
    /// class route only its own action answers, as a POST to api/v1/realtimeinventory asks.
    /// </summary>
    public class RealTimeInventoryRouteTests
    {
        [Fact]
        public void ThePrefix_HoldsThePostAction_AndNoGenericHelper()
        {
            Assert.NotNull(Jalnotec.Tests.Data.TestDatabase.Locator); // attributes of other controllers read the container
            var config = new HttpConfiguration();
            config.MapHttpAttributeRoutes(new InheritanceDirectRouteProvider());
            config.EnsureInitialized();

            var actions = config.Routes.SelectMany(o => o as IEnumerable<IHttpRoute> ?? new[] { o })
                .Where(o => o.RouteTemplate == "api/v1/realtimeinventory" && o.DataTokens != null && o.DataTokens.ContainsKey("actions"))
                .SelectMany(o => (HttpActionDescriptor[])o.DataTokens["actions"])
                .Where(a => a.ControllerDescriptor.ControllerType == typeof(RealTimeInventoryV1Controller))
                .Select(a => a.ActionName).Distinct();

            Assert.Equal(new[] { "PostAsync" }, actions);
        }
    }
}
