/*
 * Serves RestrictionGroupProductAddition records through OData and lets callers read, add and
 * remove the CustomProperty rows linked to one record. Each custom-property action checks the
 * entity definition for the CustomProperties property first: reads need CanView and link changes
 * need CanEdit, and a failed check returns 403. Link changes are made on the loaded record's
 * CustomProperties collection, and UnitOfWork.Save then writes them. Only the customproperties
 * navigation is handled, and any other name returns 501.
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

    [ODataRoutePrefix("restrictiongroupproductadditions")]
    [AdminApiAuthorization(typeof(RestrictionGroupProductAddition))]
    public class RestrictionGroupProductAdditionsController : ODataBaseController<RestrictionGroupProductAddition>
    {
        public RestrictionGroupProductAdditionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) 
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
            if (!this.GetPropertyDefinition("RestrictionGroupProductAddition", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SelectMany flattens the one matching record into its properties. With no match the
            // set is empty and the status is still success.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("RestrictionGroupProductAddition", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The inner Where restricts the result to a property owned by this record. A matching
            // property id under another record yields nothing.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred until relatedKeys is enumerated, so an invalid GUID string
            // throws later, inside the hook or the query, not on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // This hook fires before the forbidden, not-found and not-implemented returns below,
            // so it also sees requests that are then rejected.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            IQueryable<RestrictionGroupProductAddition> fullEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("RestrictionGroupProductAddition", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // SingleOrDefault returns null when no record has the key, which leads to 404.
                // More than one match would throw.
                var entity = fullEntity.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Ids with no CustomProperty row are dropped silently. The Contains check keeps a
                // second request with the same ids from adding duplicate links.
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

            // Both Save and the post-hook are reached only when the customproperties branch
            // finishes, so the post-hook sees the changes after they are saved.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            IQueryable<RestrictionGroupProductAddition> fullEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("RestrictionGroupProductAddition", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = fullEntity.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // The matches are copied with ToList before any removal, so the collection is not
                // changed mid-enumeration. Keys that are not linked are simply skipped.
                foreach (CustomProperty relatedEntityToRemove in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(relatedEntityToRemove);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            } 

            // No hooks surround this save, unlike in CreateRef.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
