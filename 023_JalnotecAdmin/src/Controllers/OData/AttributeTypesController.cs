/*
 * Exposes AttributeType entities over an OData endpoint and lets callers read and relink three
 * child collections: attribute values, category attribute types and custom properties. Each read
 * action first checks a per-property view permission from the entity definition. It then builds a
 * query rooted at the parent's key and flattens the child collection with SelectMany, returning
 * the query unexecuted. CreateRef and DeleteRef load the parent with the chosen collection
 * included, edit that collection in memory, and persist the change with one Save on the shared
 * unit of work. Archiving and deleting whole AttributeType rows is forwarded to the inherited
 * base-class actions.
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
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// Routes sit under the "attributetypes" prefix. The class attribute authorizes by entity type,
    /// and the checks inside each action add a finer per-property gate on top of it.
    /// </summary>
    [ODataRoutePrefix("attributetypes")]
    [AdminApiAuthorization(typeof(AttributeType))]
    public class AttributeTypesController : ODataArchivableController<AttributeType>
    {
        public AttributeTypesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Maps DELETE on "archive" to the inherited Archive action, taking the ids from the query
        /// string and passing an empty parameter set.
        /// </summary>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            return this.Archive(ids, new ODataActionParameters());
        }

        /// <summary>
        /// Maps DELETE on "delete" to the inherited Delete action, with the ids read from the query
        /// string.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Lists the attribute values of one AttributeType. An unknown key yields an empty result
        /// rather than an error, because the Where simply matches no parent.
        /// </summary>
        [SecureEnableQuery(MaxNodeCount = 1000)]
        public IHttpActionResult GetAttributeValues([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // The view check runs first, so a caller without the right gets 403 even when the
            // query options themselves are too large.
            if (!this.GetPropertyDefinition("AttributeType", "AttributeValues").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Rejects an over-complex OData query with 400 before any database work, alongside the
            // MaxNodeCount of 1000 declared on the attribute.
            if (ODataMaxNodeCountLimit.IsMaxNodeCountExceeded(GetQuery()))
            {
                return this.BadRequest(ODataMaxNodeCountLimit.ExceededMessage);
            }

            IQueryable<AttributeValue> results = this.Repository.GetTable().Where(o => o.Id == key)
                .SelectMany(o => o.AttributeValues);

            // A null filter or All leaves the query unfiltered. OnlyArchived calls Archived(true),
            // and any other value calls Archived(false), so one extension serves both directions.
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                results = results.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.OnlyArchived);
            }

            // The query is still deferred here, so OData query options can compose onto it before
            // it runs.
            return this.Ok(results);
        }

        /// <summary>
        /// Addresses one attribute value through its parent. The child id must belong to the parent
        /// with the given key, so a value linked to a different AttributeType is not found.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/attributevalues({attributevalueKey})")]
        public IHttpActionResult GetAttributeValue(Guid key, Guid attributevalueKey)
        {
            if (!this.GetPropertyDefinition("AttributeType", "AttributeValues").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult marks this at-most-one-row query as a single entity for serialization,
            // instead of a collection.
            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.AttributeValues)
                        .Where(p => p.Id == attributevalueKey)));
        }

        /// <summary>
        /// Follows the same flow as GetAttributeValues: view check, node-count check, then an
        /// optional archive filter, all gated by the CategoryAttributeTypes property permission.
        /// </summary>
        [SecureEnableQuery(MaxNodeCount = 1000)]
        public IHttpActionResult GetCategoryAttributeTypes([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!this.GetPropertyDefinition("AttributeType", "CategoryAttributeTypes").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            if (ODataMaxNodeCountLimit.IsMaxNodeCountExceeded(GetQuery()))
            {
                return this.BadRequest(ODataMaxNodeCountLimit.ExceededMessage);
            }

            IQueryable<CategoryAttributeType> results = this.Repository.GetTable().Where(o => o.Id == key)
                .SelectMany(o => o.CategoryAttributeTypes);

            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                results = results.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.OnlyArchived);
            }

            return this.Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/categoryattributetypes({categoryattributetypeKey})")]
        public IHttpActionResult GetCategoryAttributeType(Guid key, Guid categoryattributetypeKey)
        {
            if (!this.GetPropertyDefinition("AttributeType", "CategoryAttributeTypes").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CategoryAttributeTypes)
                        .Where(p => p.Id == categoryattributetypeKey)));
        }

        /// <summary>
        /// Unlike the other two collection reads, this one takes no archive filter and runs no
        /// explicit node-count check. Only the attribute's query handling applies.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("AttributeType", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            IQueryable<CustomProperty> results = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("AttributeType", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties).Where(p => p.Id == custompropertyKey)));
        }

        /// <summary>
        /// Adds links from one AttributeType to existing child entities named by GUID strings in
        /// the body. The same body handles both POST and PUT.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is lazy, so each enumeration of relatedKeys parses the strings again. An
            // invalid GUID throws FormatException at the first enumeration, and a null body throws
            // ArgumentNullException here.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // The pre-hook runs before the navigation name and the edit permission are checked. It
            // therefore also runs for requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            // This is only a filter. Nothing is loaded until a case below calls Include and
            // SingleOrDefault.
            var dbSet = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lowercasing makes the match case-insensitive, so "AttributeValues" and
            // "attributevalues" both reach the first case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "attributevalues":
                    if (!this.GetPropertyDefinition("AttributeType", "AttributeValues").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Include loads the existing links so the Contains check below compares
                    // against them. SingleOrDefault gives null when no row has the key, which
                    // becomes 404.
                    var attributetypeAttributeValues = dbSet.Include(x => x.AttributeValues).SingleOrDefault();
                    if (attributetypeAttributeValues == null)
                    {
                        return this.NotFound();
                    }

                    // Only ids that exist in the AttributeValue table come back. Unknown ids in
                    // the body are skipped without an error.
                    foreach (var attributeValues in UnitOfWork.GetRepository<AttributeValue>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Skips entities that are already linked, so repeating a request or
                        // sending a duplicate id never adds a link twice.
                        if (!attributetypeAttributeValues.AttributeValues.Contains(attributeValues))
                        {
                            attributetypeAttributeValues.AttributeValues.Add(attributeValues);
                        }
                    }

                    break;
                case "categoryattributetypes":
                    if (!this.GetPropertyDefinition("AttributeType", "CategoryAttributeTypes").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var attributetypeCategoryAttributeTypes = dbSet.Include(x => x.CategoryAttributeTypes).SingleOrDefault();
                    if (attributetypeCategoryAttributeTypes == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var categoryAttributeTypes in UnitOfWork.GetRepository<CategoryAttributeType>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!attributetypeCategoryAttributeTypes.CategoryAttributeTypes.Contains(categoryAttributeTypes))
                        {
                            attributetypeCategoryAttributeTypes.CategoryAttributeTypes.Add(categoryAttributeTypes);
                        }
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("AttributeType", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var attributetypeCustomProperties = dbSet.Include(x => x.CustomProperties).SingleOrDefault();
                    if (attributetypeCustomProperties == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var customProperties in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!attributetypeCustomProperties.CustomProperties.Contains(customProperties))
                        {
                            attributetypeCustomProperties.CustomProperties.Add(customProperties);
                        }
                    }

                    break;
                // An unknown navigation name returns 501 without saving or calling the post-hook.
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // A single Save persists all link changes made in the chosen case together.
            this.UnitOfWork.Save();

            // The post-hook runs only after the save completes. The caller then gets 204 with no
            // body.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Removes links between one AttributeType and the listed children; ids that are not
        /// currently linked are ignored. Unlike CreateRef, no pre- or post-hook is called.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var dbSet = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "attributevalues":
                    if (!this.GetPropertyDefinition("AttributeType", "AttributeValues").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var attributetypeAttributeValues = dbSet.Include(x => x.AttributeValues).SingleOrDefault();
                    if (attributetypeAttributeValues == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first, because removing items from the collection
                    // while enumerating it directly would throw InvalidOperationException. The
                    // filter runs in memory over the included collection, so only children already
                    // linked to this parent are considered.
                    foreach (var attributeValues in attributetypeAttributeValues.AttributeValues.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        attributetypeAttributeValues.AttributeValues.Remove(attributeValues);
                    }

                    break;
                case "categoryattributetypes":
                    if (!this.GetPropertyDefinition("AttributeType", "CategoryAttributeTypes").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var attributetypeCategoryAttributeTypes = dbSet.Include(x => x.CategoryAttributeTypes).SingleOrDefault();
                    if (attributetypeCategoryAttributeTypes == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var categoryAttributeTypes in attributetypeCategoryAttributeTypes.CategoryAttributeTypes.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        attributetypeCategoryAttributeTypes.CategoryAttributeTypes.Remove(categoryAttributeTypes);
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("AttributeType", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var attributetypeCustomProperties = dbSet.Include(x => x.CustomProperties).SingleOrDefault();
                    if (attributetypeCustomProperties == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var customProperties in attributetypeCustomProperties.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        attributetypeCustomProperties.CustomProperties.Remove(customProperties);
                    }

                    break;
                // As in CreateRef, an unsupported navigation name returns 501 before any change is
                // saved.
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Saves the removals. An empty or fully unmatched key list leaves nothing to change,
            // and the action still returns 204.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
