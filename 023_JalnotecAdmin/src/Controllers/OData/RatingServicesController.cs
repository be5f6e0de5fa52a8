/*
 * Lists the registered rating services by their DependencyName, for requests that have an admin
 * user profile.
 */
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Http;
using Jalnotec.Admin.Dtos;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Shipping.RatingService;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("ratingservices")]
    public class RatingServicesController : ODataController
    {
        protected readonly IDependencyLocator DependencyLocator;

        public RatingServicesController(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        [EnableQuery]
        public virtual IHttpActionResult Get()
        {
            var user = AdminContext.Current.UserProfile;
            if (user == null)
            {
                // A missing user profile is refused with 401 before any service is resolved.
                throw new HttpException(401, "User was not authenticated.");
            }

            // Returns only the DependencyName of each service's runtime type, and reading Name
            // throws for a type without that attribute. The projection is deferred until the
            // response enumerates it.
            var results = this.DependencyLocator
                .GetAllInstances<IRatingService>()
                .Select(x => new RatingServiceDto
                {
                    Name = ((DependencyName)x.GetType().GetCustomAttribute(typeof(DependencyName))).Name,
                });
            return this.Ok(results);
        }
    }
}
