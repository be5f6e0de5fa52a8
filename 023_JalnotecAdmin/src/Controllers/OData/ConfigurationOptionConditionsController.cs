/*
 * Exposes ConfigurationOptionCondition entities over OData and manages two of their collections,
 * ConfigurationConditionFilters and CustomProperties, through read, link and unlink actions. Each
 * collection has its own view and edit rights from GetPropertyDefinition, checked before any data
 * is touched, so a caller may be allowed one collection and refused the other. CreateRef and
 * DeleteRef switch on the lower-cased navigation name, load the condition with that collection
 * through Expand, change it in memory and persist with UnitOfWork.Save. CreateRef also calls the
 * base PreCreateRef before this work and PostCreateRef after a successful save.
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
    [ODataRoutePrefix("configurationoptionconditions")]
    [AdminApiAuthorization(typeof(ConfigurationOptionCondition))]
    public class ConfigurationOptionConditionsController : ODataBaseController<ConfigurationOptionCondition>
    {
        public ConfigurationOptionConditionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        // DELETE odata/ConfigurationOptionConditions/delete?ids={ids}
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // All handling of the ids is left to the base Delete; this action only gives it a
            // route that takes several ids at once.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetConfigurationConditionFilters([FromODataUri] Guid key)
        {
            // Rights are checked per property, so this uses the ConfigurationConditionFilters
            // definition, not the one for CustomProperties.
            if (!GetPropertyDefinition("ConfigurationOptionCondition", "ConfigurationConditionFilters").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // A key that matches no condition produces an empty collection with 200, because the
            // Where finds nothing for SelectMany to flatten.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationConditionFilters);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/configurationconditionfilters({configurationconditionfilterKey})")]
        public IHttpActionResult GetConfigurationConditionFilter(Guid key, Guid configurationconditionfilterKey)
        {
            if (!GetPropertyDefinition("ConfigurationOptionCondition", "ConfigurationConditionFilters").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The inner Where keeps only the filter with configurationconditionfilterKey that is
            // linked to condition key, so a filter that exists but belongs to another condition is
            // not returned.
            var result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationConditionFilters.Where(p => p.Id == configurationconditionfilterKey)));
            return this.Ok(result);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("ConfigurationOptionCondition", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("ConfigurationOptionCondition", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Same shape as the filter lookup above, but gated by the CustomProperties rights and
            // reading that collection.
            var result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
            return this.Ok(result);
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred until relatedKeys is enumerated, first in PreCreateRef or in the
            // query below, and repeats on each enumeration; a malformed string throws
            // FormatException at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // The hook runs before the name, rights and existence checks, so it is called even for
            // requests that end in 501, 403 or 404.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var links = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing makes the navigation name case-insensitive, so
            // ConfigurationConditionFilters and configurationconditionfilters choose the same
            // case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationconditionfilters":
                    if (!GetPropertyDefinition("ConfigurationOptionCondition", "ConfigurationConditionFilters").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Only the collection being changed is expanded; SingleOrDefault gives null
                    // for an unknown key, which becomes 404.
                    var configurationOptionCondition = links.Expand(x => x.ConfigurationConditionFilters).SingleOrDefault();
                    if (configurationOptionCondition == null)
                    {
                        return this.NotFound();
                    }

                    // Only keys that match an existing ConfigurationConditionFilter are linked,
                    // and the Contains check skips ones already present. For example, posting A, A
                    // and X, where X matches no filter, to a condition holding nothing adds A
                    // once.
                    foreach (var item in this.UnitOfWork.GetRepository<ConfigurationConditionFilter>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationOptionCondition.ConfigurationConditionFilters.Contains(item))
                        {
                            configurationOptionCondition.ConfigurationConditionFilters.Add(item);
                        }
                    }

                    break;
                case "customproperties":
                    if (!GetPropertyDefinition("ConfigurationOptionCondition", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // The variable declared in the first case is in scope across the whole switch
                    // block; this case assigns it afresh, so it never holds the entity loaded by
                    // the other case.
                    configurationOptionCondition = links.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationOptionCondition == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var item in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationOptionCondition.CustomProperties.Contains(item))
                        {
                            configurationOptionCondition.CustomProperties.Add(item);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Both cases reach this single Save only after their collection has been changed, so a
            // 403, 404 or 501 leaves the stored condition untouched.
            this.UnitOfWork.Save();

            // PostCreateRef is reached only when Save returns without throwing, and it receives
            // the same lazily parsed keys as PreCreateRef.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // DeleteRef calls no Pre or Post hooks, and the keys are first parsed inside a removal
            // loop, after the rights and existence checks have passed.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var links = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationconditionfilters":
                    if (!GetPropertyDefinition("ConfigurationOptionCondition", "ConfigurationConditionFilters").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationOptionCondition = links.Expand(x => x.ConfigurationConditionFilters).SingleOrDefault();
                    if (configurationOptionCondition == null)
                    {
                        return this.NotFound();
                    }

                    // ToList takes a snapshot of the matching filters so the loop does not remove
                    // items from the collection it is enumerating; keys not linked to this
                    // condition are ignored.
                    foreach (var item in configurationOptionCondition.ConfigurationConditionFilters.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationOptionCondition.ConfigurationConditionFilters.Remove(item);
                    }

                    break;
                case "customproperties":
                    if (!GetPropertyDefinition("ConfigurationOptionCondition", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    configurationOptionCondition = links.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationOptionCondition == null)
                    {
                        return this.NotFound();
                    }

                    // The same snapshot-then-remove pattern applies to CustomProperties, so
                    // unlinking an already absent property changes nothing and still ends in 204.
                    foreach (var item in configurationOptionCondition.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationOptionCondition.CustomProperties.Remove(item);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Changes from whichever case ran are persisted together here, and the 204 below
            // carries no body.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
