/*
 * Provides OData access to RestrictionGroupProductException records and maintains each record's
 * set of linked CustomProperty rows. Every custom-property action consults the CustomProperties
 * property definition first: CanView for reads and CanEdit for adding or removing links, with 403
 * when the check fails. To change links, the record is loaded with its CustomProperties, the
 * collection is edited in memory, and UnitOfWork.Save persists the result. Navigation names other
 * than customproperties are answered with 501.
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

    [ODataRoutePrefix("restrictiongroupproductexceptions")]
    [AdminApiAuthorization(typeof(RestrictionGroupProductException))]
    public class RestrictionGroupProductExceptionsController : ODataBaseController<RestrictionGroupProductException>
    {
        public RestrictionGroupProductExceptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) 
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
            if (!this.GetPropertyDefinition("RestrictionGroupProductException", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is returned unexecuted. A key with no record produces an empty collection
            // rather than a not-found status.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("RestrictionGroupProductException", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // A result requires both the record key and the property key to match, so a property
            // belonging to a different record is not returned.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Because Select is deferred, a null or badly formed string fails only when
            // relatedKeys is first enumerated.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // The pre-hook runs before the permission and existence checks, so it runs even when
            // the request is then refused.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            IQueryable<RestrictionGroupProductException> fullEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("RestrictionGroupProductException", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = fullEntity.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Only ids that exist as CustomProperty rows are added. For keys A and B, where A
                // is already linked and B exists, only B is added; a missing key adds nothing.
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

            // Changes to the in-memory collection have no effect until this Save. The post-hook
            // follows it.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            IQueryable<RestrictionGroupProductException> fullEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("RestrictionGroupProductException", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // A missing record makes SingleOrDefault return null and the action return 404.
                var entity = fullEntity.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Copying the matches with ToList lets Remove run without changing the sequence
                // being enumerated. Unlinked ids are ignored.
                foreach (CustomProperty relatedEntityToRemove in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(relatedEntityToRemove);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            } 

            // This path calls neither PreCreateRef nor PostCreateRef, unlike the add path.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
