namespace Jalnotec.Admin.Routing
{
    using System.Linq;
    using System.Web.Http;
    using System.Web.Http.Controllers;

    using Jalnotec.Admin.Controllers;
    using Jalnotec.Common.Extensions;

    using Microsoft.AspNet.OData.Routing;
    using Microsoft.AspNet.OData.Routing.Conventions;
    using Microsoft.OData.Edm;

    /// <summary>
    /// The admin route's attribute routing: it maps the OData route attributes of a controller whose route prefix
    /// names an entity set of the admin model (ODataEdmModelProvider), as OData's own convention does; a controller
    /// of a set that the model does not have (another version's) is left unmapped and answers nothing, where its
    /// templates failed the start of every admin request.
    /// </summary>
    public class EntitySetAttributeRoutingConvention : AttributeRoutingConvention
    {
        public EntitySetAttributeRoutingConvention(string routeName, HttpConfiguration configuration)
            : base(routeName, configuration)
        {
        }

        public override bool ShouldMapController(HttpControllerDescriptor controller)
        {
            var prefix = controller.GetCustomAttributes<ODataRoutePrefixAttribute>().FirstOrDefault()?.Prefix;
            return prefix == null || ODataEdmModelProvider.EdmModel.EntityContainer.EntitySets().Any(o => o.Name.EqualsIgnoreCase(prefix));
        }
    }
}
