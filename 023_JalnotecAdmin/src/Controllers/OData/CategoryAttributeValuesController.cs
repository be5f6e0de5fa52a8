/*
 * Exposes CategoryAttributeValue records as the categoryattributevalues OData set through
 * ODataBaseController, adding a bulk delete route and endpoints for the CustomProperties
 * navigation. Each CustomProperties read checks CanView on that property's definition, and each
 * link change checks CanEdit, with 403 returned on refusal. Link changes load the entity with its
 * collection, edit it in memory and persist through UnitOfWork.Save. CreateRef alone surrounds
 * that work with PreCreateRef and PostCreateRef.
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
    [ODataRoutePrefix("categoryattributevalues")]
    [AdminApiAuthorization(typeof(CategoryAttributeValue))]
    public class CategoryAttributeValuesController : ODataBaseController<CategoryAttributeValue>
    {
        #region Constructors

        public CategoryAttributeValuesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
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
            if (!this.GetPropertyDefinition("CategoryAttributeValue", nameof(CategoryAttributeValue.CustomProperties)).CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // This stays an unexecuted query, and an unknown key yields an empty result rather
            // than 404.
            var q = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(q);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("CategoryAttributeValue", nameof(CategoryAttributeValue.CustomProperties)).CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // Filters to the one CustomProperty with custompropertyKey among those linked to the
            // entity with this key.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The parse is lazy: every consumer below re-parses the strings, and a bad one throws
            // FormatException when first enumerated.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // This hook fires before the permission and entity checks, so it also runs for
            // requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var q = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // The name is lower-cased before matching, so any casing of customproperties is
            // accepted.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("CategoryAttributeValue", nameof(CategoryAttributeValue.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // Loading the collection with the entity lets Contains below see existing
                    // links; null means no entity has this key.
                    var entity = q.Include(x => x.CustomProperties).SingleOrDefault();

                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Unknown ids find no row and are silently left out of the link set.
                    var relatedItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)).ToList();

                    foreach (var relatedItem in relatedItems)
                    {
                        // Already-linked items are skipped, so sending the same ids twice changes
                        // nothing the second time.
                        if (!entity.CustomProperties.Contains(relatedItem))
                        {
                            entity.CustomProperties.Add(relatedItem);
                        }
                    }

                    break;
                default:
                    // Any other navigation name returns 501 without saving anything.
                    return this.StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // This runs only once Save has completed.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks the listed CustomProperty ids from this entity; no Pre or Post hook is called
        /// here.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse).ToList();

            var q = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("CategoryAttributeValue", nameof(CategoryAttributeValue.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    var entity = q.Include(x => x.CustomProperties).SingleOrDefault();

                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Matching runs in memory on the loaded links, and ids not linked are ignored.
                    // The copy made by ToList keeps Remove from altering the collection being
                    // iterated.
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
