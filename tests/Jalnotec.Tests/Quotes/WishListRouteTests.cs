namespace Jalnotec.Tests.Quotes
{
    using System.Linq;
    using System.Web.Http;
    using System.Web.Http.Routing;
    using Jalnotec.Core.WebApi;
    using Jalnotec.WishLists.WebApi.V1;
    using Xunit;

    /// <summary>
    /// The wish list controllers give their prefix in a [Route] on the class; the site's route
    /// provider puts their actions under it.
    /// </summary>
    public class WishListRouteTests
    {
        [Fact]
        public void TheWishListActions_StandUnderTheClassRoute()
        {
            Assert.NotNull(Jalnotec.Tests.Data.TestDatabase.Locator); // attributes of other controllers read the container
            var config = new HttpConfiguration();
            config.MapHttpAttributeRoutes(new InheritanceDirectRouteProvider());
            config.EnsureInitialized();

            var templates = config.Routes.SelectMany(o => o as System.Collections.Generic.IEnumerable<IHttpRoute> ?? new[] { o })
                .Where(o => o.DataTokens != null && o.DataTokens.TryGetValue("actions", out var actions) && ((System.Web.Http.Controllers.HttpActionDescriptor[])actions).Any(a => a.ControllerDescriptor.ControllerType == typeof(WishListsV1Controller)))
                .Select(o => o.RouteTemplate).ToList();

            Assert.Contains("api/v1/wishlists", templates);
            Assert.Contains("api/v1/wishlists/{wishListId}", templates);
            Assert.Contains("api/v1/settings/wishlist", templates);
        }
    }
}
