namespace Jalnotec.Admin.Controllers.OData
{
    using System.Linq;
    using System.Web;
    using System.Web.Http;

    using Jalnotec.Core.ApplicationDictionary;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for the model's entity set EntityDefinitions: the signed-in administrator's view
    /// of each entity's definition, as the entity definition provider gives it (written for the set the
    /// admin model names and the serializer serves whole, and no controller served).
    /// </summary>
    [ODataRoutePrefix("entitydefinitions")]
    public class EntityDefinitionsController : ODataController
    {
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;

        public EntityDefinitionsController(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
        }

        [EnableQuery]
        public virtual IHttpActionResult Get()
        {
            return this.Ok(this.EntityDefinitionProvider.GetEntities(this.UserName()).AsQueryable());
        }

        [EnableQuery]
        public virtual IHttpActionResult Get([FromODataUri] string key)
        {
            return this.Ok(SingleResult.Create(this.EntityDefinitionProvider.GetEntities(this.UserName()).Where(o => o.Name == key).AsQueryable()));
        }

        protected virtual string UserName()
        {
            var user = AdminContext.Current.UserProfile;
            if (user == null)
            {
                throw new HttpException(401, "User was not authenticated.");
            }

            return user.UserName;
        }
    }
}
