/*
 * Serves product attribute values as an OData resource and adds endpoints for their
 * CustomProperties link: listing the linked properties, reading one of them, and adding or
 * removing links. Each of these four endpoints first checks the field-level view or edit
 * permission for ProductAttributeValue.CustomProperties and answers 403 when it is missing. The
 * link endpoints load the parent together with its CustomProperties collection and change that
 * collection in memory. They then persist with a single UnitOfWork.Save, so nothing is written for
 * a refused, unknown or unsupported request. Deleting whole entities is passed on to the base
 * class's Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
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
    [ODataRoutePrefix("productattributevalues")]
    [AdminApiAuthorization(typeof(ProductAttributeValue))]
    public class ProductAttributeValuesController : ODataBaseController<ProductAttributeValue>
    {
        public ProductAttributeValuesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
          : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Deletes a specified list of entities.
        /// Add an array of GUIDs to delete multiple entities. Or just one for a single entity.
        /// </summary>
        /// <param name="ids">Array of GUIDs to be deleted.</param>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            var includeEntityName = "ProductAttributeValue";
            var includeFieldName = "CustomProperties";
            // Returns 403 before any query is built when the caller's definition for this field
            // denies viewing.
            if (!this.GetPropertyDefinition(includeEntityName, includeFieldName).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is returned unexecuted, and a key that matches no value gives an empty
            // collection rather than 404.
            var result = Repository.GetTable()
              .Where(o => o.Id == key)
              .SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var includeEntityName = "ProductAttributeValue";
            var includeFieldName = "CustomProperties";
            if (!this.GetPropertyDefinition(includeEntityName, includeFieldName).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Because both keys are filtered, a property that exists but is not linked to this
            // value yields no row; SingleResult wraps that zero-or-one row query.
            var result = Repository.GetTable()
              .Where(o => o.Id == key)
              .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(result));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so each string is parsed whenever relatedKeys is enumerated, and
            // a malformed GUID throws FormatException at that point rather than here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var entities = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Matching is case-insensitive. Any other navigation name returns 501 before Save, so
            // nothing is persisted.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var includeEntityName = "ProductAttributeValue";
                        var includeFieldName = "CustomProperties";
                        if (!this.GetPropertyDefinition(includeEntityName, includeFieldName).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        // Include loads the existing links, so the Contains test below compares
                        // against the current collection.
                        var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }

                        // Only CustomProperty rows that exist are linked, and keys with no row are
                        // skipped without error. The Contains test keeps an already linked
                        // property from being added twice. Example: keys {A, B}, where A is
                        // already linked and B has no row, leaves the collection unchanged but
                        // still answers 204.
                        foreach (var item in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            if (!entity.CustomProperties.Contains(item))
                            {
                                entity.CustomProperties.Add(item);
                            }
                        }

                        break;
                    }

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            // PostCreateRef runs only after Save has returned.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entities = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var includeEntityName = "ProductAttributeValue";
                        var includeFieldName = "CustomProperties";
                        if (!this.GetPropertyDefinition(includeEntityName, includeFieldName).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }

                        // ToList takes a snapshot, because removing from CustomProperties while
                        // enumerating it would throw. Keys that are not linked are ignored.
                        foreach (var item in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        {
                            entity.CustomProperties.Remove(item);
                        }

                        break;
                    }

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
