/*
 * Serves PromotionResult entities over OData, with extra routes that read a result's custom
 * properties and that add or remove links to custom properties by key. Every navigation action
 * checks the CustomProperties property definition, using CanView for reads and CanEdit for link
 * changes, and returns 403 when the check fails. Link changes load the promotion result with its
 * collection, edit that collection and persist it with UnitOfWork.Save. CreateRef alone is
 * bracketed by PreCreateRef and PostCreateRef. Unrecognised navigation property names return 501.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    using ODataExtensions;

    [ODataRoutePrefix("promotionresults")]
    [AdminApiAuthorization(typeof(PromotionResult))]
    public class PromotionResultsController : ODataBaseController<PromotionResult>
    {
        public PromotionResultsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        #region Actions

        /// <summary>
        /// The ids are taken from the URI and handed straight to the base Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            return this.Delete(ids);
        }

        #region collection-valued navigation properties

        #region QueryOptions

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Refused callers get 403 before any query is built.
            if (!this.GetPropertyDefinition(nameof(PromotionResult), nameof(PromotionResult.CustomProperties)).CanView)
                return this.StatusCode(HttpStatusCode.Forbidden);

            // The queryable is returned without being run. A key that matches no promotion result
            // produces an empty collection rather than 404.
            var promotionResults = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(promotionResults);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(PromotionResult), nameof(PromotionResult.CustomProperties)).CanView)
                return this.StatusCode(HttpStatusCode.Forbidden);

            // Wrapping in SingleResult makes the reply a single entity. The inner filter restricts
            // the match to properties linked to this promotion result.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        #endregion

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred: each enumeration of relatedKeys parses the strings again, and a
            // bad string throws only when the keys are first enumerated.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Called ahead of the permission and lookup checks, so it runs even when the request
            // then returns 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var promotionResults = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing makes the name match case-insensitive; for example, "CUSTOMPROPERTIES"
            // is accepted.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition(nameof(PromotionResult), nameof(PromotionResult.CustomProperties)).CanEdit)
                        return this.StatusCode(HttpStatusCode.Forbidden);

                    // Returns null when no promotion result has this key, which is answered with
                    // 404.
                    var promotionResult = promotionResults.Include(x => x.CustomProperties).SingleOrDefault();
                    if (promotionResult == null)
                    {
                        return this.NotFound();
                    }

                    // Only keys that exist in the CustomProperty table are linked; unknown keys
                    // are dropped without an error.
                    foreach (var customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Already-linked properties are not added again, so the call can be
                        // repeated without creating duplicates.
                        if (!promotionResult.CustomProperties.Contains(customProperty))
                        {
                            promotionResult.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save runs even when no key matched, and the response is then still 204.
            this.UnitOfWork.Save();

            // Runs only after Save succeeds, so it follows a committed change.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // No PreCreateRef or PostCreateRef counterpart runs in this removal path.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var promotionResults = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition(nameof(PromotionResult), nameof(PromotionResult.CustomProperties)).CanEdit)
                        return this.StatusCode(HttpStatusCode.Forbidden);

                    var promotionResult = promotionResults.Include(x => x.CustomProperties).SingleOrDefault();
                    if (promotionResult == null)
                    {
                        return this.NotFound();
                    }

                    // The matches are copied with ToList before removal, because changing the
                    // collection while iterating over it would break the loop. Keys that are not
                    // currently linked have no effect.
                    foreach (var customProperties in promotionResult.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        promotionResult.CustomProperties.Remove(customProperties);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
        #endregion

        #endregion
    }
}
