/*
 * Serves ContentItemField records through OData and edits which CustomProperty rows each one
 * references. Reading those properties is gated on the CustomProperties property definition's
 * CanView flag, and linking or unlinking on its CanEdit flag, with 403 when the flag is off. Link
 * changes follow one sequence: parse the posted keys, load the owner with its current links, add
 * or remove entries in memory, then call UnitOfWork.Save. CreateRef additionally brackets the work
 * with PreCreateRef and PostCreateRef. Any navigation name except customproperties returns 501.
 */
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

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("contentitemfields")]
    [AdminApiAuthorization(typeof(ContentItemField))]
    public class ContentItemFieldsController : ODataBaseController<ContentItemField>
    {
        public ContentItemFieldsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Exposed as DELETE on the delete route; the ids come from the query string and the base
        /// Delete decides the response.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        #region CustomProperties
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // The permission is looked up per property, so this check is separate from access to
            // the ContentItemField itself.
            var propertyDefinition = this.GetPropertyDefinition(nameof(ContentItemField), "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // An unknown key yields an empty collection, not 404, since SelectMany over zero
            // parents produces nothing.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(ContentItemField), "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // Narrows first to the parent, then to the one linked property with the given id;
            // SingleResult marks the result as a single entity for serialization.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(result));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred: the Guid strings are converted each time relatedKeys is
            // enumerated, so a bad string throws FormatException during PreCreateRef or the query,
            // not here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            // Only a filtered query; nothing runs against the store until SingleOrDefault in the
            // case below.
            var oDataEntitySet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var propertyDefinition = this.GetPropertyDefinition(nameof(ContentItemField), "CustomProperties");
                        // Editing links needs CanEdit, which is stricter than the CanView used for
                        // reads.
                        if (!propertyDefinition.CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }
                        // The Include makes the current links available for the membership test; a
                        // missing parent gives null and then 404.
                        var entity = oDataEntitySet.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }
                        // Keys with no matching CustomProperty row are skipped silently, and
                        // duplicate keys in the body still return each row once.
                        foreach (var relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            if (!entity.CustomProperties.Contains(relatedEntity))
                            {
                                entity.CustomProperties.Add(relatedEntity);
                            }
                        }

                        break;
                    }

                default:
                    {
                        // Unrecognised navigation names leave the entity untouched and return 501
                        // before any save.
                        return this.StatusCode(HttpStatusCode.NotImplemented);
                    }
            }

            // The save comes before PostCreateRef, so that hook runs only after the links are
            // persisted.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // No PreCreateRef or PostCreateRef calls in this method; only parsing, the permission
            // check and the removal happen.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var oDataEntitySet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var propertyDefinition = this.GetPropertyDefinition(nameof(ContentItemField), "CustomProperties");
                        if (!propertyDefinition.CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }
                        var entity = oDataEntitySet.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }
                        // The matches are copied with ToList first, as removing from the
                        // collection during enumeration would throw InvalidOperationException; ids
                        // that are not linked are ignored.
                        foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        {
                            entity.CustomProperties.Remove(relatedEntity);
                        }

                        break;
                    }

                default:
                    {
                        return this.StatusCode(HttpStatusCode.NotImplemented);
                    }
            }

            // Removed links are persisted here, and the response is 204 with no body.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        #endregion
    }
}
