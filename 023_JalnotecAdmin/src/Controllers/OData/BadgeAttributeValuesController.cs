/*
 * Exposes BadgeAttributeValue entities as an OData resource under the badgeattributevalues prefix.
 * It adds a bulk delete route and read and link management for each value's CustomProperties
 * collection to what the base controller provides. Reads require CanView and link changes require
 * CanEdit on the BadgeAttributeValue.CustomProperties property definition. Linking and unlinking
 * work on the loaded entity's collection, after which UnitOfWork.Save writes the change.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Diagnostics.CodeAnalysis;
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

    [ODataRoutePrefix("badgeattributevalues")]
    [AdminApiAuthorization(typeof(BadgeAttributeValue))]
    public class BadgeAttributeValuesController : ODataBaseController<BadgeAttributeValue>
    {
        public BadgeAttributeValuesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// The ids are bound from the query string, and deletion is handed to the inherited Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Answers with the custom properties of one value. A key matching no value produces an
        /// empty result, not NotFound, because SelectMany has no rows to expand.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("BadgeAttributeValue", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entities = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(entities);
        }

        /// <summary>
        /// The filter runs in two steps: first to the value with id key, then within its custom
        /// properties to custompropertyKey. SingleResult.Create wraps that query of at most one
        /// item.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("BadgeAttributeValue", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Adds links from a badge attribute value to existing custom properties. Guid.Parse throws
        /// a FormatException on a malformed key, and a valid key with no matching row adds nothing.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // This projection stays deferred, so parsing repeats whenever relatedKeys is
            // enumerated.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var entityResult = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Matching is case-insensitive through ToLowerInvariant. Only customproperties is
            // supported, and any other name returns 501 without calling Save.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("BadgeAttributeValue", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Include brings the current links along, so the duplicate check below compares
                // against stored state.
                var entity = entityResult.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Only custom properties that exist are returned, so unknown ids fall out here
                // without an error.
                var relatedEntities = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var relatedEntity in relatedEntities)
                {
                    // Already-linked properties are not added again: with A linked, a request for
                    // A and B adds just B.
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

            // PostCreateRef is called only once Save has completed.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Global")]
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // Unlike CreateRef, no pre or post hook is invoked here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entityResult = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("BadgeAttributeValue", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = entityResult.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // The matches are copied to a list before removal so the collection is not changed
                // while it is being iterated. Ids that are not linked have no effect.
                foreach (var customProperty in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
