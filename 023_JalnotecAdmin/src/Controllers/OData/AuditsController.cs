/*
 * Serves Audit entities through OData under the audits prefix. On top of the inherited
 * base-controller operations it adds a bulk delete route and lets callers read, link and unlink
 * each audit's CustomProperties. Every CustomProperties action checks the Audit.CustomProperties
 * property definition: CanView for reads and CanEdit for link changes. Link changes load the audit
 * together with its collection, change it in memory and persist the result through
 * UnitOfWork.Save.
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

    [ODataRoutePrefix("audits")]
    [AdminApiAuthorization(typeof(Audit))]
    public class AuditsController : ODataBaseController<Audit>
    {
        public AuditsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Bulk delete takes its ids from the query string ([FromUri]) rather than the body and
        /// leaves the removal itself to the inherited Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Returns one audit's custom properties as a query. An unknown key gives an empty set
        /// rather than NotFound, because SelectMany over zero audits yields nothing.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("Audit", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entities = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(entities);
        }

        /// <summary>
        /// Both keys must match for a row: the audit by key, then the custom property by
        /// custompropertyKey inside that audit's collection. SingleResult wraps the resulting
        /// zero-or-one query.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("Audit", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Links existing custom properties to an audit. A malformed key string makes Guid.Parse
        /// throw a FormatException, while a well-formed key with no CustomProperty row is silently
        /// skipped.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so the strings are parsed again each time relatedKeys is
            // enumerated, as in the Contains filter below.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var entityResult = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // The lower-cased comparison accepts any casing, such as CustomProperties or
            // customproperties. Every other navigation property returns 501 Not Implemented and
            // saves nothing.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("Audit", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // The collection is loaded with the audit so that the Contains check and Add below
                // work against the links already stored.
                var entity = entityResult.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                var relatedEntities = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var relatedEntity in relatedEntities)
                {
                    // Existing links are skipped, so repeating a request is harmless: posting keys
                    // A and B when A is already linked adds only B.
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

            // PostCreateRef runs only after Save has returned.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Global")]
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // Unlike CreateRef, this path calls neither PreCreateRef nor PostCreateRef.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entityResult = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("Audit", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = entityResult.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, so removing them does not alter
                // entity.CustomProperties while it is being enumerated. Keys that are not
                // currently linked are simply ignored.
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
