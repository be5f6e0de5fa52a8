/*
 * Exposes TaxExemption records and their linked categories, local tax rates, products, states and
 * custom properties through OData routes under "taxexemptions". Read actions first check the
 * field-level CanView flag for the navigation property and answer 403 if it is false. Otherwise
 * they build a query that starts at the parent's key and flattens into the child collection.
 * Collection reads hand back the query itself, and three of them can narrow it by archive state;
 * single-item reads wrap it in SingleResult. CreateRef and DeleteRef add or remove links by key
 * under CanEdit checks, then persist through UnitOfWork.Save. The archive and delete routes pass
 * the ids on to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Extensions;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    /// <summary>
    /// The ODataRoute templates on the actions below are relative to this prefix, so "archive" is
    /// served at "taxexemptions/archive" and "({key})/products({productKey})" at
    /// "taxexemptions(...)/products(...)".
    /// </summary>
    [ODataRoutePrefix("taxexemptions")]
    [AdminApiAuthorization(typeof(TaxExemption))]
    public class TaxExemptionsController : ODataArchivableController<TaxExemption>
    {
        /// <summary>
        /// Does no work of its own; both dependencies go straight to the base controller.
        /// </summary>
        public TaxExemptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Takes the ids from the query string of an HTTP DELETE and hands them to the base Archive
        /// together with an empty ODataActionParameters, so no extra action parameters reach it.
        /// </summary>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids) =>
            Archive(ids, new ODataActionParameters());

        /// <summary>
        /// Also an HTTP DELETE with ids from the query string, but it goes to the base Delete
        /// rather than Archive.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids) =>
            Delete(ids);

        /// <summary>
        /// Returns the categories linked to one tax exemption; with no archiveFilter given,
        /// archived and live categories are both included.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCategories([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // The permission check comes before any query is built, so a caller without view
            // rights on Categories gets 403 even for a key that does not exist.
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.Categories)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // Filters to the one parent by key, then flattens its Categories; an unknown key
            // yields an empty collection rather than NotFound.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Categories);

            // A null filter or All skips filtering. OnlyArchived passes true to Archived, and any
            // other value passes false; for example, OnlyArchived becomes Archived(true).
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                queryable = queryable.Archived(archiveFilter == ArchiveFilter.OnlyArchived);
            }

            // The query goes back without being executed here, so it runs when the response is
            // produced.
            return Ok(queryable);
        }

        /// <summary>
        /// Requires both keys: the child is only found if it is linked to this particular tax
        /// exemption.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/categories({categoryKey})")]
        public IHttpActionResult GetCategory(Guid key, Guid categoryKey)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.Categories)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // Filters on the parent key and on the child key in one query, so a category that
            // exists but belongs to another exemption is not returned.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Categories.Where(p => p.Id == categoryKey));

            // SingleResult marks the response as one entity instead of a collection.
            return Ok(SingleResult.Create(queryable));
        }

        /// <summary>
        /// Unlike categories, products and states, local tax rates take no archive filter, so every
        /// linked rate is returned.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetLocalTaxRates([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.LocalTaxRates)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // An unknown key produces an empty collection.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.LocalTaxRates);

            return Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/localtaxrates({localtaxrateKey})")]
        public IHttpActionResult GetLocalTaxRate(Guid key, Guid localtaxrateKey)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.LocalTaxRates)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // Same two-key filtering as GetCategory, applied to LocalTaxRates.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.LocalTaxRates.Where(p => p.Id == localtaxrateKey));

            return Ok(SingleResult.Create(queryable));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetProducts([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.Products)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products);

            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                // Same mapping as in GetCategories: OnlyArchived gives Archived(true), and any
                // other non-All value gives false.
                queryable = queryable.Archived(archiveFilter == ArchiveFilter.OnlyArchived);
            }

            return Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/products({productKey})")]
        public IHttpActionResult GetProduct(Guid key, Guid productKey)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.Products)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // The product must be linked to this tax exemption to be found.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products.Where(p => p.Id == productKey));

            return Ok(SingleResult.Create(queryable));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetStates([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.States)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.States);

            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                // Same archive-filter mapping as the categories and products reads.
                queryable = queryable.Archived(archiveFilter == ArchiveFilter.OnlyArchived);
            }

            return Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/states({stateKey})")]
        public IHttpActionResult GetState(Guid key, Guid stateKey)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.States)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // The state must be linked to this tax exemption to be found.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.States.Where(p => p.Id == stateKey));

            return Ok(SingleResult.Create(queryable));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.CustomProperties)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.CustomProperties)).CanView)
            {
                return StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // The custom property must be linked to this tax exemption to be found.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));

            return Ok(SingleResult.Create(queryable));
        }

        /// <summary>
        /// Accepts POST or PUT; the body is a list of key strings for the related entities to link.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so relatedKeys is parsed again each time it is enumerated. A
            // malformed string throws FormatException at the first enumeration, not on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // This hook runs before the navigation name, the edit permission and the parent's
            // existence are checked.
            PreCreateRef(key, navigationProperty, relatedKeys);

            // Nothing runs against the store until a case calls SingleOrDefault.
            var queryable = Repository.GetTable().Where(x => x.Id.Equals(key));
            TaxExemption item = null;
            // The name is matched case-insensitively, so "Categories" and "categories" reach the
            // same case. Unknown names return 501 without saving and without calling
            // PostCreateRef.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "categories":
                    // Linking needs edit rights on the navigation property, not only view rights.
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.Categories)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // Include loads the existing links so the Contains test below sees them.
                    // SingleOrDefault throws if more than one row has this key.
                    item = queryable.Include(x => x.Categories).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Fetches every requested Category in one query. Keys that match no Category
                    // are skipped without error.
                    foreach (var relatedItem in UnitOfWork.GetRepository<Category>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Links that already exist are not added again. Example: current links {A}
                        // with request [A, B] adds only B, so repeating a request changes nothing.
                        if (!item.Categories.Contains(relatedItem))
                        {
                            item.Categories.Add(relatedItem);
                        }
                    }

                    break;
                case "localtaxrates":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.LocalTaxRates)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // Loads the existing local tax rate links so duplicates can be detected.
                    item = queryable.Include(x => x.LocalTaxRates).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Keys that match no LocalTaxRate are ignored.
                    foreach (var relatedItem in UnitOfWork.GetRepository<LocalTaxRate>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!item.LocalTaxRates.Contains(relatedItem))
                        {
                            item.LocalTaxRates.Add(relatedItem);
                        }
                    }

                    break;
                case "products":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.Products)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // Loads the existing product links so duplicates can be detected.
                    item = queryable.Include(x => x.Products).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Keys that match no Product are ignored.
                    foreach (var relatedItem in UnitOfWork.GetRepository<Product>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!item.Products.Contains(relatedItem))
                        {
                            item.Products.Add(relatedItem);
                        }
                    }

                    break;
                case "states":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.States)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // Loads the existing state links so duplicates can be detected.
                    item = queryable.Include(x => x.States).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Keys that match no State are ignored.
                    foreach (var relatedItem in UnitOfWork.GetRepository<State>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!item.States.Contains(relatedItem))
                        {
                            item.States.Add(relatedItem);
                        }
                    }

                    break;
                case "customproperties":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.CustomProperties)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // Loads the existing custom property links so duplicates can be detected.
                    item = queryable.Include(x => x.CustomProperties).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Keys that match no CustomProperty are ignored.
                    foreach (var relatedItem in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!item.CustomProperties.Contains(relatedItem))
                        {
                            item.CustomProperties.Add(relatedItem);
                        }
                    }

                    break;
                default:
                    return StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            // One save covers all links added by whichever case ran. It is only reached after a
            // successful case, since every failure path has already returned.
            UnitOfWork.Save();

            // Runs only after the save completes, with the same parsed keys.
            PostCreateRef(key, navigationProperty, relatedKeys);

            // Answers 204 even when no key matched anything and no link was added.
            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Removes links between one tax exemption and related entities. Unlike CreateRef, it calls
        /// no pre or post hooks.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Deferred like in CreateRef: a malformed key string throws FormatException when
            // relatedKeys is first enumerated, here inside the Where below.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var queryable = Repository.GetTable().Where(x => x.Id.Equals(key));
            TaxExemption item = null;
            // Matched case-insensitively; unknown names return 501 and nothing is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "categories":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.Categories)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    // Include loads the current links, which are the only candidates for removal.
                    item = queryable.Include(x => x.Categories).SingleOrDefault();

                    if (item == null)
                    {
                        return NotFound();
                    }

                    // ToList copies the matches before any removal, because removing from a
                    // collection while a Where over it is still being enumerated would throw
                    // InvalidOperationException. Keys that are not linked are ignored.
                    foreach (var relatedItem in item.Categories.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.Categories.Remove(relatedItem);
                    }

                    break;
                case "localtaxrates":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.LocalTaxRates)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    item = queryable.Include(x => x.LocalTaxRates).SingleOrDefault();

                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Same snapshot-then-remove order as for categories.
                    foreach (var relatedItem in item.LocalTaxRates.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.LocalTaxRates.Remove(relatedItem);
                    }

                    break;
                case "products":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.Products)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    item = queryable.Include(x => x.Products).SingleOrDefault();

                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Same snapshot-then-remove order as for categories.
                    foreach (var relatedItem in item.Products.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.Products.Remove(relatedItem);
                    }

                    break;
                case "states":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.States)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    item = queryable.Include(x => x.States).SingleOrDefault();

                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Same snapshot-then-remove order as for categories.
                    foreach (var relatedItem in item.States.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.States.Remove(relatedItem);
                    }

                    break;
                case "customproperties":
                    if (!GetPropertyDefinition("TaxExemption", nameof(TaxExemption.CustomProperties)).CanEdit)
                    {
                        return StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }

                    item = queryable.Include(x => x.CustomProperties).SingleOrDefault();

                    if (item == null)
                    {
                        return NotFound();
                    }

                    // Same snapshot-then-remove order as for categories.
                    foreach (var relatedItem in item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.CustomProperties.Remove(relatedItem);
                    }

                    break;
                default:
                    return StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            // Persists every removal in one save, and only after a known navigation case ran.
            UnitOfWork.Save();

            // Answers 204 even when none of the keys was linked.
            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }
    }
}
