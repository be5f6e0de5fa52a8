/*
 * Handles ContentItem over OData, including reading and changing its associated CustomProperty
 * set. The two read actions check that the CustomProperties property definition allows viewing,
 * and the two reference actions check that it allows editing, answering 403 otherwise. For
 * reference changes the parent is fetched with its links included, the collection is modified in
 * memory, and one UnitOfWork.Save commits the result; only the customproperties navigation is
 * handled, others get 501. A separate DELETE route forwards an id list to the base controller's
 * Delete.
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
    [ODataRoutePrefix("contentitems")]
    [AdminApiAuthorization(typeof(ContentItem))]
    public class ContentItemsController : ODataBaseController<ContentItem>
    {
        public ContentItemsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Ids are bound from the query string as repeated values, and the base Delete produces the
        /// response.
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
            var propertyDefinition = this.GetPropertyDefinition(nameof(ContentItem), "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // Returned without executing; when the key matches no ContentItem the result is an
            // empty collection rather than 404.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(ContentItem), "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // Both the ContentItem key and the property key filter the query, and
            // SingleResult.Create tells the serializer to write one entity.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(result));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // relatedKeys is a deferred projection: each enumeration parses the strings again, and
            // an unparsable one throws FormatException wherever it is first enumerated.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            // Built as a query only; it executes at SingleOrDefault inside the case.
            var oDataEntitySet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        // CanEdit is checked after PreCreateRef has already been called with the
                        // parsed keys.
                        var propertyDefinition = this.GetPropertyDefinition(nameof(ContentItem), "CustomProperties");
                        if (!propertyDefinition.CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }
                        // Loads the parent and its current links in one query; with no row for the
                        // key, SingleOrDefault returns null and the request ends with 404.
                        var entity = oDataEntitySet.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }
                        // Links only rows that exist; for example, sending three keys of which one
                        // has no row adds at most two properties.
                        foreach (var relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            // Properties already in the collection are not added again.
                            if (!entity.CustomProperties.Contains(relatedEntity))
                            {
                                entity.CustomProperties.Add(relatedEntity);
                            }
                        }

                        break;
                    }

                default:
                    {
                        // Any other navigation name returns 501 before Save, so nothing is
                        // changed.
                        return this.StatusCode(HttpStatusCode.NotImplemented);
                    }
            }

            // Commits the added links; PostCreateRef follows so it observes the saved state and is
            // not reached if the save throws.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsed lazily, as in CreateRef; this method calls no pre or post hooks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var oDataEntitySet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var propertyDefinition = this.GetPropertyDefinition(nameof(ContentItem), "CustomProperties");
                        if (!propertyDefinition.CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }
                        var entity = oDataEntitySet.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }
                        // ToList snapshots the links to drop, since removing from the collection
                        // while enumerating it throws InvalidOperationException; keys with no
                        // current link are ignored.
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

            // One save commits every removal, and the reply is 204 without a body.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        #endregion
    }
}
