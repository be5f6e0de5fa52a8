/*
 * Sends real Web API requests through an in-memory HttpServer to the nested controller. This
 * checks the RememberUserAuthorize filter and the Forbidden and NotFound results. Get builds a new
 * Locator whose site context reports the given remembered user, and installs it through the
 * process-wide ServiceLocator.SetLocatorProvider. It then routes by attributes over that one
 * controller, sets the optional principal on the request context and waits for the response. Every
 * call to Get replaces the static locator provider, so each request sees only the locator built
 * for it.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Security.Principal;
    using System.Threading;
    using System.Web.Http;
    using System.Web.Http.Controllers;
    using System.Web.Http.Dispatcher;
    using CommonServiceLocator;
    using Jalnotec.Core.Attributes;
    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities.Dtos;
    using Moq;
    using Xunit;

    public class WebApiFiltersAndResultsTests
    {
        [RoutePrefix("api/v1/tests")]
        public class GuardedV1Controller : ApiController
        {
            [HttpGet]
            [RememberUserAuthorize]
            [Route("remembered")]
            public IHttpActionResult GetRemembered() => this.Ok();

            [HttpGet]
            [Route("forbidden")]
            public IHttpActionResult GetForbidden() => this.Forbidden("No access");

            [HttpGet]
            [Route("missing")]
            public IHttpActionResult GetMissing() => this.NotFound("No such thing");
        }

        /// <summary>Stands for the container: the site context service the site context asks.</summary>
        private class Locator : ServiceLocatorImplBase
        {
            /// <summary>
            /// DoGetInstance answers every lookup with this factory, whatever the service type or
            /// key.
            /// </summary>
            public readonly Mock<ISiteContextServiceFactory> Factory = new Mock<ISiteContextServiceFactory>();

            public readonly Mock<ISiteContext> SiteContext = new Mock<ISiteContext>();

            public Locator()
            {
                var service = new Mock<ISiteContextService>();
                // The lambda reads SiteContext.Object on each call, so setups added after
                // construction still apply, such as the remembered user that Get sets.
                service.Setup(o => o.GetSiteContext()).Returns(() => this.SiteContext.Object);
                this.Factory.Setup(o => o.GetSiteContextService()).Returns(service.Object);
            }

            /// <summary>
            /// Every GetInstance call gets the factory mock, so any service type resolved through
            /// the locator receives it.
            /// </summary>
            protected override object DoGetInstance(Type serviceType, string key) => this.Factory.Object;

            /// <summary>
            /// Resolving all instances of a type yields an empty set.
            /// </summary>
            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => new object[0];
        }

        private static HttpResponseMessage Get(string path, UserProfileDto rememberedUser = null, IPrincipal principal = null)
        {
            var locator = new Locator();
            locator.SiteContext.Setup(o => o.RememberedUserProfileDto).Returns(rememberedUser);
            ServiceLocator.SetLocatorProvider(() => locator);

            var config = new HttpConfiguration();
            var types = new Mock<IHttpControllerTypeResolver>();
            // Only GuardedV1Controller is reported as a controller type, so the attribute routes
            // mapped next come from it alone.
            types.Setup(o => o.GetControllerTypes(It.IsAny<IAssembliesResolver>())).Returns(new[] { typeof(GuardedV1Controller) });
            config.Services.Replace(typeof(IHttpControllerTypeResolver), types.Object);
            config.MapHttpAttributeRoutes();
            // This comes after MapHttpAttributeRoutes so that the routes are built before the
            // server handles the request.
            config.EnsureInitialized();

            var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/v1/tests/" + path);
            // A null principal leaves the request anonymous. The filter can then pass only through
            // a remembered user.
            request.SetRequestContext(new HttpRequestContext { Configuration = config, Principal = principal });
            using (var invoker = new HttpMessageInvoker(new HttpServer(config)))
            {
                // The call blocks on the result. The response object is still returned after the
                // invoker is disposed.
                return invoker.SendAsync(request, CancellationToken.None).Result;
            }
        }

        [Fact]
        public void RememberUserAuthorize_RefusesAnUnknownVisitor_AndLetsARememberedUserIn()
        {
            // With neither a principal nor a remembered profile the filter answers 401. Any
            // non-null remembered profile, even an empty one, gets 200.
            Assert.Equal(HttpStatusCode.Unauthorized, Get("remembered").StatusCode);
            Assert.Equal(HttpStatusCode.OK, Get("remembered", new UserProfileDto()).StatusCode);
        }

        [Fact]
        public void RememberUserAuthorize_LetsASignedInUserIn()
        {
            // An authenticated principal is let in even when no remembered user is set.
            Assert.Equal(HttpStatusCode.OK, Get("remembered", null, new GenericPrincipal(new GenericIdentity("jo"), new string[0])).StatusCode);
        }

        [Fact]
        public void ForbiddenAndNotFound_AnswerWithTheirMessage()
        {
            var forbidden = Get("forbidden");
            var missing = Get("missing");

            // Comparing tuples checks the status code and the body text in one assertion.
            Assert.Equal((HttpStatusCode.Forbidden, "No access"), (forbidden.StatusCode, forbidden.Content.ReadAsStringAsync().Result));
            Assert.Equal((HttpStatusCode.NotFound, "No such thing"), (missing.StatusCode, missing.Content.ReadAsStringAsync().Result));
        }
    }
}
