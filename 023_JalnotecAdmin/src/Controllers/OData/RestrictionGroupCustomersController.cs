/*
 * Exposes RestrictionGroupCustomer records over OData and manages the links between each record
 * and its CustomProperty rows. Before any read or change of those links, the code looks up the
 * CustomProperties property definition and answers 403 if viewing or editing is not allowed.
 * CreateRef and DeleteRef load the record with its CustomProperties, change that collection in
 * memory, then persist with UnitOfWork.Save. Any navigation property other than customproperties
 * gets 501.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("restrictiongroupcustomers")]
    [AdminApiAuthorization(typeof(RestrictionGroupCustomer))]
    public class RestrictionGroupCustomersController : ODataBaseController<RestrictionGroupCustomer>
    {
        public RestrictionGroupCustomersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) 
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("RestrictionGroupCustomer", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key gives an empty set, not a 404. The query is returned as an IQueryable
            // rather than run here.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("RestrictionGroupCustomer", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so a property id that is linked only to another record gives
            // an empty single result.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so each string is parsed only when relatedKeys is enumerated. A
            // malformed or null string throws at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // The pre-hook runs before the navigation-property, permission and existence checks,
            // so it is called even for requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            IQueryable<RestrictionGroupCustomer> fullEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Lowercasing makes the name match case-insensitive: CustomProperties and
            // customproperties both take this branch.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("RestrictionGroupCustomer", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = fullEntity.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Only ids found in the CustomProperty table are linked, and unknown ids are
                // skipped silently. For example, with keys A, B and C, where A is already linked
                // and C does not exist, only B is added.
                foreach (CustomProperty relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!entity.CustomProperties.Contains(relatedEntity))
                    {
                        entity.CustomProperties.Add(relatedEntity);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            } 

            this.UnitOfWork.Save();
            // The post-hook runs only after Save, and only on the success path.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            IQueryable<RestrictionGroupCustomer> fullEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("RestrictionGroupCustomer", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = fullEntity.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, so Remove does not change the collection while
                // it is being enumerated. Ids that are not currently linked are ignored.
                foreach (CustomProperty relatedEntityToRemove in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(relatedEntityToRemove);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            } 

            // DeleteRef calls no pre- or post-hook, unlike CreateRef.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
