/*
 * Exposes states over OData for the admin API, with three navigation collections: tax exemptions,
 * websites and custom properties. Read actions check CanView on the matching State property
 * definition. They return either a whole collection, with tax exemptions and websites optionally
 * narrowed by archive status, or one member wrapped in a SingleResult. CreateRef and DeleteRef
 * dispatch on the navigation property name and check CanEdit for that collection. They then load
 * the state with only that collection included, change the links in memory and persist them with
 * one UnitOfWork.Save. An unknown name yields 501, a missing state 404 and denied access 403, each
 * returned before anything is saved.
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

    [ODataRoutePrefix("states")]
    [AdminApiAuthorization(typeof(State))]
    public class StatesController : ODataArchivableController<State>
    {
        public StatesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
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
            // Forwards the ids from the query string unchanged to the inherited Delete.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetTaxExemptions(
            [FromODataUri] Guid key,
            [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // Rights are checked per property, so a caller who may read a state can still get 403
            // here when TaxExemptions is not viewable.
            if (!this.GetPropertyDefinition("State", nameof(State.TaxExemptions)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown state key gives an empty collection with status 200, not 404.
            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.TaxExemptions);
            // A null filter or All leaves the collection unfiltered; Archived passes true to the
            // Archived extension and any other value passes false.
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                query = query.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/taxexemptions({taxexemptionKey})")]
        public IHttpActionResult GetTaxExemption(
            Guid key,
            Guid taxexemptionKey)
        {
            if (!this.GetPropertyDefinition("State", nameof(State.TaxExemptions)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so the wrapped query is empty when the state or tax exemption
            // is absent, or when the exemption is linked only to another state.
            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.TaxExemptions.Where(p => p.Id == taxexemptionKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetWebsites(
            [FromODataUri] Guid key,
            [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!this.GetPropertyDefinition("State", nameof(State.Websites)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Websites);
            // Same filtering as for tax exemptions; e.g. archiveFilter=All or no filter at all
            // returns every website linked to the state.
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                query = query.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/websites({websiteKey})")]
        public IHttpActionResult GetWebsite(
            Guid key,
            Guid websiteKey)
        {
            if (!this.GetPropertyDefinition("State", nameof(State.Websites)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Websites.Where(p => p.Id == websiteKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties(
            [FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("State", nameof(State.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Custom properties take no archive filter, so every linked custom property is
            // returned.
            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(
            Guid key,
            Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("State", nameof(State.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Empty when either key misses or when the custom property is linked only to another
            // state.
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
            // Select is deferred, so the strings are parsed only when relatedKeys is enumerated.
            // This happens in PreCreateRef, in the query below and in PostCreateRef, and a
            // malformed string throws FormatException at the first of these.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Called before the name is dispatched, so it runs even when the request later ends in
            // 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Names are lowercased first, e.g. "TaxExemptions" matches "taxexemptions". Each case
            // has its own braces so that model can be declared in every branch.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "taxexemptions":
                    {
                        if (!this.GetPropertyDefinition("State", nameof(State.TaxExemptions)).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        // Only TaxExemptions is included, so the Contains check below sees the
                        // current links and the other collections stay unloaded.
                        var model = query.Include(x => x.TaxExemptions).SingleOrDefault();

                        if (model == null)
                        {
                            return this.NotFound();
                        }

                        // Ids with no matching tax exemption are dropped silently, and existing
                        // links are skipped, so repeating the request adds nothing.
                        var taxExemptions = this.UnitOfWork.GetRepository<TaxExemption>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                        foreach (var taxExemption in taxExemptions)
                        {
                            if (!model.TaxExemptions.Contains(taxExemption))
                            {
                                model.TaxExemptions.Add(taxExemption);
                            }
                        }
                    }

                    break;
                case "websites":
                    {
                        if (!this.GetPropertyDefinition("State", nameof(State.Websites)).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        // Loads only the Websites collection for the duplicate check below;
                        // SingleOrDefault returns null for an unknown key.
                        var model = query.Include(x => x.Websites).SingleOrDefault();

                        if (model == null)
                        {
                            return this.NotFound();
                        }

                        // Unknown website ids are ignored, and websites already linked are not
                        // added twice.
                        var websites = this.UnitOfWork.GetRepository<Website>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                        foreach (var website in websites)
                        {
                            if (!model.Websites.Contains(website))
                            {
                                model.Websites.Add(website);
                            }
                        }
                    }

                    break;
                case "customproperties":
                    {
                        if (!this.GetPropertyDefinition("State", nameof(State.CustomProperties)).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        var model = query.Include(x => x.CustomProperties).SingleOrDefault();

                        if (model == null)
                        {
                            return this.NotFound();
                        }

                        // Same rule as the other branches: unknown ids are ignored and existing
                        // links are skipped.
                        var customProperties = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                        foreach (var customProperty in customProperties)
                        {
                            if (!model.CustomProperties.Contains(customProperty))
                            {
                                model.CustomProperties.Add(customProperty);
                            }
                        }
                    }

                    break;
                default:
                    // Returned before Save and PostCreateRef, so an unsupported name changes
                    // nothing.
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Saves only the one collection changed by the chosen branch.
            this.UnitOfWork.Save();

            // Receives the same deferred sequence, so the keys are parsed once more here.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // ToList parses every key before any lookup, so a malformed string fails before the
            // state is loaded.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse).ToList();

            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Uses the same lowercase dispatch as CreateRef, but no pre or post hook is called
            // around the removal.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "taxexemptions":
                    {
                        if (!this.GetPropertyDefinition("State", nameof(State.TaxExemptions)).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        var model = query.Include(x => x.TaxExemptions).SingleOrDefault();
                        if (model == null)
                        {
                            return this.NotFound();
                        }

                        // Only links already on this state are removed; unknown ids are ignored.
                        // The ToList copy keeps the loop from changing the collection it iterates.
                        var taxExemptionsToRemove = model.TaxExemptions.Where(x => relatedKeys.Contains(x.Id)).ToList();
                        foreach (var taxExemption in taxExemptionsToRemove)
                        {
                            model.TaxExemptions.Remove(taxExemption);
                        }
                    }

                    break;
                case "websites":
                    {
                        if (!this.GetPropertyDefinition("State", nameof(State.Websites)).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        var model = query.Include(x => x.Websites).SingleOrDefault();
                        if (model == null)
                        {
                            return this.NotFound();
                        }

                        // Removes the matching website links, working on a copied list for the
                        // same reason as above.
                        var websitesToRemove = model.Websites.Where(x => relatedKeys.Contains(x.Id)).ToList();
                        foreach (var website in websitesToRemove)
                        {
                            model.Websites.Remove(website);
                        }
                    }

                    break;
                case "customproperties":
                    {
                        if (!this.GetPropertyDefinition("State", nameof(State.CustomProperties)).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        var model = query.Include(x => x.CustomProperties).SingleOrDefault();
                        if (model == null)
                        {
                            return this.NotFound();
                        }

                        // Ids that are not linked to this state have no effect here.
                        var customPropertiesToRemove = model.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                        foreach (var customProperty in customPropertiesToRemove)
                        {
                            model.CustomProperties.Remove(customProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Each early return above leaves the unit of work unsaved, so only a completed branch
            // is persisted.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
