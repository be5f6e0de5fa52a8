/*
 * Exposes CategoryPersonaExtended records as the categorypersonaextendeds OData set over
 * ODataBaseController, with a bulk delete route plus read and link endpoints for its
 * CustomProperties. Reading that navigation requires CanView on the property definition, and
 * changing its links requires CanEdit; without them the action returns 403. Both link actions load
 * the entity together with its CustomProperties, change the collection in place and save once
 * through the unit of work. Only CreateRef invokes PreCreateRef and PostCreateRef around the
 * change.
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
    [ODataRoutePrefix("categorypersonaextendeds")]
    [AdminApiAuthorization(typeof(CategoryPersonaExtended))]
    public class CategoryPersonaExtendedsController : ODataBaseController<CategoryPersonaExtended>
    {
        #region Constructors

        public CategoryPersonaExtendedsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        #endregion Constructors

        #region Actions

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("CategoryPersonaExtended", nameof(CategoryPersonaExtended.CustomProperties)).CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // The deferred query returns an empty collection, not 404, when no entity has this
            // key.
            var q = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(q);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("CategoryPersonaExtended", nameof(CategoryPersonaExtended.CustomProperties)).CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // The result holds at most one item: the linked CustomProperty whose id equals
            // custompropertyKey.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Nothing is parsed yet; each later enumeration parses again, and an invalid string
            // raises FormatException only then.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // The hook runs ahead of every check below, including the 403, 404 and 501 exits.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var q = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // The comparison is done in lower case, so the client's casing of the name does not
            // matter.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("CategoryPersonaExtended", nameof(CategoryPersonaExtended.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // The included links let the duplicate check see what is already attached; a
                    // null result means the key is unknown.
                    var entity = q.Include(x => x.CustomProperties).SingleOrDefault();

                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Only ids that exist as CustomProperty rows are returned; the rest are
                    // ignored without error.
                    var relatedItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)).ToList();

                    foreach (var relatedItem in relatedItems)
                    {
                        // Skipping present items keeps repeated requests from adding duplicate
                        // links.
                        if (!entity.CustomProperties.Contains(relatedItem))
                        {
                            entity.CustomProperties.Add(relatedItem);
                        }
                    }

                    break;
                default:
                    // Unsupported navigation names return 501 before any save.
                    return this.StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // The post hook is called only after the save has gone through.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Detaches CustomProperty links by id; unlike CreateRef, this action calls no ref hooks.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse).ToList();

            var q = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("CategoryPersonaExtended", nameof(CategoryPersonaExtended.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    var entity = q.Include(x => x.CustomProperties).SingleOrDefault();

                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Only ids already linked are matched. ToList snapshots them so that removing
                    // inside the loop is not done over the same collection.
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
