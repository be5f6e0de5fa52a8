/*
 * Publishes MessageTarget entities through OData and adds three things to the inherited
 * controller: a delete route taking many ids, queries over one target's CustomProperties, and ref
 * actions that link or unlink those properties. GetPropertyDefinition gates every CustomProperties
 * action, with view rights for reads and edit rights for link changes, and a denial returns 403
 * before any data is touched. The link actions load the target with its CustomProperties, change
 * that collection and persist it with UnitOfWork.Save.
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
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("messagetargets")]
    [AdminApiAuthorization(typeof(MessageTarget))]
    public class MessageTargetsController : ODataBaseController<MessageTarget>
    {
        public MessageTargetsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // The ids come from the URI rather than the body and are passed unchanged to the
            // inherited Delete, whose result is returned as is.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition(nameof(MessageTarget), "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The SelectMany flattens the CustomProperties of the at most one matching target, so
            // a missing target and a target with no properties look the same: an empty collection.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(MessageTarget), "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both ids must match, so a valid property id combined with the wrong target key
            // returns nothing.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs(new string[] { "POST", "PUT" })]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Guid.Parse runs lazily inside Select, so a bad string throws FormatException only
            // when relatedKeys is first enumerated, not on this line.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(x => Guid.Parse(x));
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            IQueryable<MessageTarget> messageTargets = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The name is lowercased before comparison, so any casing of CustomProperties works.
            // Other names return 501 before Save is called.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition(nameof(MessageTarget), "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Without Include the collection would not be loaded for the Contains checks and
                // Add calls that follow.
                MessageTarget entity = messageTargets.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                foreach (CustomProperty customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // This check prevents a second link to a property that is already attached. A
                    // key listed twice in the body still yields a single link.
                    if (!entity.CustomProperties.Contains(customProperty))
                    {
                        entity.CustomProperties.Add(customProperty);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            // The post hook follows Save, so it never runs for a request rejected earlier.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(x => Guid.Parse(x));
            IQueryable<MessageTarget> messageTargets = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition(nameof(MessageTarget), "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                MessageTarget entity = messageTargets.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // The matches are copied into a list before Remove is called, because removing
                // items while enumerating a live filter over the same collection throws
                // InvalidOperationException.
                foreach (CustomProperty customProperty in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // DeleteRef has no pre or post hook, and it reports 204 even when no key matched a
            // link.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
