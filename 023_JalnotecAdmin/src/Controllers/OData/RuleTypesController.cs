/*
 * Serves RuleType entities over OData under the ruletypes prefix. It adds read endpoints for the
 * two collections a rule type holds, RuleTypeOptions and CustomProperties, and endpoints that link
 * or unlink existing items in them. Each collection endpoint first asks GetPropertyDefinition for
 * the matching RuleType property and answers 403 when that property may not be viewed or edited.
 * Reads return composed queries over the controller's Repository without running them here. Link
 * changes load the parent through that Repository, change its collection in memory and commit with
 * UnitOfWork.Save before answering 204.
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

    [ODataRoutePrefix("ruletypes")]
    [AdminApiAuthorization(typeof(RuleType))]
    public class RuleTypesController : ODataBaseController<RuleType>
    {
        public RuleTypesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Bulk delete: the ids are bound from the query string and passed unchanged to the base
        /// Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetRuleTypeOptions([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("RuleType", "RuleTypeOptions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is only composed and returned here, so an unknown key gives an empty
            // collection rather than a 404.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.RuleTypeOptions);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/ruletypeoptions({ruletypeoptionKey})")]
        public IHttpActionResult GetRuleTypeOption(Guid key, Guid ruletypeoptionKey)
        {
            if (!this.GetPropertyDefinition("RuleType", "RuleTypeOptions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so an option id that exists but belongs to another rule type
            // gives an empty result.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.RuleTypeOptions.Where(p => p.Id == ruletypeoptionKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("RuleType", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Same pattern as GetRuleTypeOptions: an unknown key gives an empty collection.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("RuleType", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // As with options, the property id must belong to the rule type named by key.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so each string is parsed whenever the sequence is enumerated,
            // and a malformed one throws FormatException at that point rather than on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // The hook runs before the property and permission checks, so it also sees requests
            // that are later answered with 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Matching ignores case: "RuleTypeOptions" becomes "ruletypeoptions" and takes the
            // first branch.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "ruletypeoptions":
                    // Permission is checked before the lookup, so a caller without edit rights
                    // gets 403 even for a key that does not exist.
                    if (!this.GetPropertyDefinition("RuleType", "RuleTypeOptions").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // SingleOrDefault returns null when no rule type has this id, which gives 404,
                    // and throws if more than one row matches.
                    var entity = entities.Include(x => x.RuleTypeOptions).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    var relatedRepository = this.UnitOfWork.GetRepository<RuleTypeOption>();
                    // Keys that match no option are silently skipped, and a key repeated in the
                    // body still yields that row only once.
                    var relatedEntities = relatedRepository.GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var ruletypeoption in relatedEntities)
                    {
                        // Items that are already linked are not added again, so repeating the same
                        // request leaves the collection unchanged.
                        if (!entity.RuleTypeOptions.Contains(ruletypeoption))
                        {
                            entity.RuleTypeOptions.Add(ruletypeoption);
                        }
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("RuleType", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loaded the same way as the options branch: a missing key gives 404.
                    var entity1 = entities.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity1 == null)
                    {
                        return this.NotFound();
                    }

                    var relatedRepository1 = this.UnitOfWork.GetRepository<CustomProperty>();
                    // Unknown property ids are skipped, as for options.
                    var relatedEntities1 = relatedRepository1.GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var custompropertie in relatedEntities1)
                    {
                        if (!entity1.CustomProperties.Contains(custompropertie))
                        {
                            entity1.CustomProperties.Add(custompropertie);
                        }
                    }

                    break;
                default:
                    // Any other name, for example "rules", ends with 501 before anything is saved.
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // A single Save commits whichever branch ran, and PostCreateRef follows it, so the
            // post hook is not reached if Save throws.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Mirrors CreateRef but unlinks items instead of adding them, with the same
        /// case-insensitive names and the same 403, 404 and 501 answers.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "ruletypeoptions":
                    if (!this.GetPropertyDefinition("RuleType", "RuleTypeOptions").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = entities.Include(x => x.RuleTypeOptions).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // ToList takes a snapshot first, because removing items while enumerating a
                    // lazy Where over the same collection would throw; keys that are not currently
                    // linked are ignored.
                    var relatedEntity = entity.RuleTypeOptions.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var ruletypeoptions in relatedEntity)
                    {
                        entity.RuleTypeOptions.Remove(ruletypeoptions);
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("RuleType", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity1 = entities.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity1 == null)
                    {
                        return this.NotFound();
                    }

                    // The snapshot is taken for the same reason as in the options branch.
                    var relatedEntity1 = entity1.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var customproperties in relatedEntity1)
                    {
                        entity1.CustomProperties.Remove(customproperties);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save commits the removals, and the caller receives 204 with no body.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
