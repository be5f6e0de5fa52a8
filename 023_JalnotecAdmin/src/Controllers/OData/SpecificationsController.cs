/*
 * Exposes specifications over OData for the admin API. It offers archive and delete by lists of
 * ids, reads of the custom properties linked to one specification, and linking or unlinking of
 * custom properties by key. Each custom-property action first asks the inherited
 * GetPropertyDefinition about Specification.CustomProperties and answers 403 when viewing or
 * editing is denied. Link changes are made on the tracked specification loaded through Repository
 * and are persisted by one UnitOfWork.Save call. PrePost gives a new specification a content
 * manager when it lacks one.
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

    [ODataRoutePrefix("specifications")]
    [AdminApiAuthorization(typeof(Specification))]
    public class SpecificationsController : ODataArchivableController<Specification>
    {
        public SpecificationsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            // Passes an empty parameter set to the inherited Archive, so only the ids bound from
            // the query string drive this request.
            return this.Archive(ids, new ODataActionParameters());
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties(
            [FromODataUri] Guid key)
        {
            // A key that matches no specification is not reported as missing: SelectMany over an
            // empty source yields an empty collection with status 200.
            if (!this.GetPropertyDefinition("Specification", nameof(Specification.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(
            Guid key,
            Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("Specification", nameof(Specification.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so the wrapped query is empty when the specification or the
            // custom property is absent, or when the property is linked only to another
            // specification.
            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so each string is parsed by Guid.Parse only when relatedKeys is
            // enumerated, and a malformed string throws FormatException at that point rather than
            // here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Runs before the navigation property name is checked, so the hook is called even for
            // requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Matching is case-insensitive, e.g. both "CustomProperties" and "customproperties"
            // take this branch; any other name returns 501 before anything is saved.
            if (navigationProperty.ToLowerInvariant().Equals("customproperties"))
            {
                if (!this.GetPropertyDefinition("Specification", nameof(Specification.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the existing links so the Contains check below can see them;
                // SingleOrDefault gives null for an unknown key.
                var model = query.Include(x => x.CustomProperties).SingleOrDefault();

                if (model == null)
                {
                    return this.NotFound();
                }

                // Ids with no matching custom property are dropped silently, and an already linked
                // property is skipped, so repeating the same request adds nothing.
                var customProperties = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var customProperty in customProperties)
                {
                    if (!model.CustomProperties.Contains(customProperty))
                    {
                        model.CustomProperties.Add(customProperty);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only when the branch above completes; each early return leaves the unit of
            // work unsaved.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // ToList parses every key up front, so a malformed string fails before the
            // specification is loaded, and the Contains calls below reuse the parsed list.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse).ToList();

            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant().Equals("customproperties"))
            {
                if (!this.GetPropertyDefinition("Specification", nameof(Specification.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var model = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (model == null)
                {
                    return this.NotFound();
                }

                // Only links already on the loaded specification are removed; unknown ids are
                // ignored. The ToList copy keeps the loop from changing the collection it is
                // iterating.
                var customPropertiesToRemove = model.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                foreach (var customProperty in customPropertiesToRemove)
                {
                    model.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// When ContentManagerId is null or Guid.Empty, a new ContentManager named "Specification"
        /// is attached to the entity before it is posted; any other id is left as sent.
        /// </summary>
        protected override void PrePost(Specification entity)
        {
            if (entity.ContentManagerId == null || entity.ContentManagerId == Guid.Empty)
            {
                entity.ContentManager = new ContentManager { Name = nameof(Specification) };
            }
        }
    }
}
