/*
 * Serves the categoryattributetypes OData set on top of the archivable base controller, which
 * supplies the repository, unit of work, Archive, Delete and the ref hooks. Reads of
 * CustomProperties first check CanView on that property's definition, and link changes check
 * CanEdit; a refused check returns 403. CreateRef and DeleteRef load the entity with its
 * CustomProperties, change that collection in memory and commit with one UnitOfWork.Save. Only
 * CreateRef calls PreCreateRef before the change and PostCreateRef after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("categoryattributetypes")]
    [AdminApiAuthorization(typeof(CategoryAttributeType))]
    public class CategoryAttributeTypesController : ODataArchivableController<CategoryAttributeType>
    {
        #region Constructors

        public CategoryAttributeTypesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        #endregion Constructors

        #region Actions

        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            // Archive also takes action parameters, and this route passes an empty set, so only
            // the ids from the query string reach it.
            var parameters = new ODataActionParameters();

            return this.Archive(ids, parameters);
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
            if (!this.GetPropertyDefinition("CategoryAttributeType", nameof(CategoryAttributeType.CustomProperties)).CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // The query is deferred and runs when the response is written; a key that matches no
            // entity gives an empty collection, not 404.
            var q = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(q);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("CategoryAttributeType", nameof(CategoryAttributeType.CustomProperties)).CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // Yields at most one CustomProperty, which must both belong to the entity with this
            // key and carry the given id.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // This is deferred, so PreCreateRef, the Contains filter and PostCreateRef each parse
            // the strings again, and a malformed string throws FormatException only at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // This runs before the navigation name and permission are checked, so it is reached
            // even when the request then ends in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var q = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing makes the match ignore case, so "CustomProperties" also matches.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("CategoryAttributeType", nameof(CategoryAttributeType.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // Include loads the current links so the duplicate check below can see them.
                    // SingleOrDefault returns null for an unknown key.
                    var entity = q.Include(x => x.CustomProperties).SingleOrDefault();

                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Ids with no CustomProperty row are dropped silently: if keys A and B are
                    // sent and only A exists, only A is linked.
                    var relatedItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)).ToList();

                    foreach (var relatedItem in relatedItems)
                    {
                        // Links that already exist are skipped, so repeating the request adds
                        // nothing and still returns 204.
                        if (!entity.CustomProperties.Contains(relatedItem))
                        {
                            entity.CustomProperties.Add(relatedItem);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // This is reached only after Save; every early return above skips it.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // ToList parses every key up front, so a malformed string throws before the entity is
            // loaded.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse).ToList();

            var q = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("CategoryAttributeType", nameof(CategoryAttributeType.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    var entity = q.Include(x => x.CustomProperties).SingleOrDefault();

                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Ids that are not currently linked are ignored. ToList copies the matches so
                    // the loop does not remove from the collection it is enumerating.
                    var deleteItems = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();

                    foreach (var deleteItem in deleteItems)
                    {
                        entity.CustomProperties.Remove(deleteItem);
                    }

                    break;
                default:
                    return this.StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        #endregion Actions
    }
}
