/*
 * Serves OData endpoints for Message entities and their four child collections: audits, statuses,
 * targets and custom properties. Every read action first checks a view permission for the named
 * property, then returns a query filtered by the parent key. That query runs only after
 * SecureEnableQuery applies the client's query options. CreateRef and DeleteRef link or unlink
 * children by GUID once an edit permission passes, and both commit through a single
 * UnitOfWork.Save. Only CreateRef wraps its work in PreCreateRef and PostCreateRef hooks.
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
    /// <summary>
    /// Every route below is relative to the "messages" prefix, and the authorization attribute is
    /// keyed to the Message entity type.
    /// </summary>
    [ODataRoutePrefix("messages")]
	[AdminApiAuthorization(typeof(Jalnotec.Data.Entities.Message))]
	public class MessagesController : ODataBaseController<Jalnotec.Data.Entities.Message>
	{
		/// <summary>
		/// The constructor holds no state of its own and passes both dependencies to the generic
		/// base controller.
		/// </summary>
		public MessagesController(IUnitOfWorkFactory unitOfWorkFactory, System.Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

        /// <summary>
        /// Exposes the inherited batch Delete as an HTTP DELETE on "delete", with the ids bound
        /// from the query string rather than the body.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }

		[SecureEnableQuery]
        public IHttpActionResult GetMessageAudits([FromODataUri]Guid key)
        {
			// The check is by entity name and property name as strings, so each literal must match
			// the definitions the provider knows. A denied view yields 403 before any query is
			// built.
			var propertyDefinition = this.GetPropertyDefinition("Message", "MessageAudits");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			// Nothing runs here. If no message has this key, the response is an empty collection,
			// not 404.
			var result = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.MessageAudits);
				
			return Ok(result);
        }

		[SecureEnableQuery]
        [ODataRoute("({key})/messageaudits({messageauditKey})")]
        public IHttpActionResult GetMessageAudit(Guid key, Guid messageauditKey)
        {
			var propertyDefinition = this.GetPropertyDefinition("Message", "MessageAudits");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// The child Id is matched only inside this message's own collection, so a child owned
			// by another message is not found. SingleResult lets the query layer treat an empty
			// result as a missing entity.
			var result = SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.MessageAudits.Where(p => p.Id == messageauditKey)));
				
			return Ok(result);
        }

		[SecureEnableQuery]
        public IHttpActionResult GetMessageStatuses([FromODataUri]Guid key)
        {
			// Same pattern as the audits endpoint, gated by the MessageStatuses property
			// definition.
			var propertyDefinition = this.GetPropertyDefinition("Message", "MessageStatuses");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			var result = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.MessageStatuses);
				
			return Ok(result);
        }

		[SecureEnableQuery]
        [ODataRoute("({key})/messagestatuses({messagestatusKey})")]
        public IHttpActionResult GetMessageStatus(Guid key, Guid messagestatusKey)
        {
			var propertyDefinition = this.GetPropertyDefinition("Message", "MessageStatuses");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// Wrapping in SingleResult makes a statusKey outside this message's statuses produce
			// no entity.
			var result = SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.MessageStatuses.Where(p => p.Id == messagestatusKey)));
				
			return Ok(result);
        }

		[SecureEnableQuery]
        public IHttpActionResult GetMessageTargets([FromODataUri]Guid key)
        {
			// Same pattern as the audits endpoint, gated by the MessageTargets property
			// definition.
			var propertyDefinition = this.GetPropertyDefinition("Message", "MessageTargets");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			var result = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.MessageTargets);
				
			return Ok(result);
        }

		[SecureEnableQuery]
        [ODataRoute("({key})/messagetargets({messagetargetKey})")]
        public IHttpActionResult GetMessageTarget(Guid key, Guid messagetargetKey)
        {
			var propertyDefinition = this.GetPropertyDefinition("Message", "MessageTargets");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			var result = SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.MessageTargets.Where(p => p.Id == messagetargetKey)));
				
			return Ok(result);
        }

		[SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
			// Same pattern as the audits endpoint, gated by the CustomProperties property
			// definition.
			var propertyDefinition = this.GetPropertyDefinition("Message", "CustomProperties");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			var result = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);
				
			return Ok(result);
        }

		[SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
			var propertyDefinition = this.GetPropertyDefinition("Message", "CustomProperties");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			var result = SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
				
			return Ok(result);
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
			// Select is lazy, so the strings are parsed on each enumeration. A malformed string
			// throws FormatException only when relatedKeys is first read, not on this line.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The pre-hook runs before the navigation name is validated and before any permission
			// check. It therefore also runs for requests that end in 403, 404 or 501.
			PreCreateRef(key, navigationProperty, relatedKeys);
            // The query is built once here, and each case adds its own Include before running it.
            var result = Repository.GetTable().Where(x => x.Id.Equals(key));

			Jalnotec.Data.Entities.Message item;
			// Matching is case-insensitive, so "MessageAudits" and "messageaudits" reach the same
			// case.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "messageaudits":
					if (!GetPropertyDefinition("Message", "MessageAudits").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
		            // Include loads the existing links, so Contains and Add below work on the
		            // current state. A missing message gives 404 before any change.
		            item = result.Include(x => x.MessageAudits).SingleOrDefault();
		            if (item == null)
		            {
		                return NotFound();
		            }
		            // Only keys that exist in the audit table come back. Posting [a, b] when only
		            // a exists links a and skips b silently.
		            var messageauditlist = UnitOfWork.GetRepository<MessageAudit>().GetTable().Where(x => relatedKeys.Contains(x.Id));
		            foreach (var related in messageauditlist)
		            {
		                // The Contains check makes re-posting an existing link a no-op instead of
		                // a duplicate entry.
		                if (!item.MessageAudits.Contains(related))
		                {
		                    item.MessageAudits.Add(related);
		                }
		            }
					break;
				case "messagestatuses":
					if (!GetPropertyDefinition("Message", "MessageStatuses").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
		            // The statuses are loaded with the message so that Add sees the existing
		            // links.
		            item = result.Include(x => x.MessageStatuses).SingleOrDefault();
		            if (item == null)
		            {
		                return NotFound();
		            }
		            // Unknown status keys drop out of this query without an error.
		            var messagestatuslist = UnitOfWork.GetRepository<MessageStatus>().GetTable().Where(x => relatedKeys.Contains(x.Id));
		            foreach (var related in messagestatuslist)
		            {
		                if (!item.MessageStatuses.Contains(related))
		                {
		                    item.MessageStatuses.Add(related);
		                }
		            }
					break;
				case "messagetargets":
					if (!GetPropertyDefinition("Message", "MessageTargets").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
		            item = result.Include(x => x.MessageTargets).SingleOrDefault();
		            if (item == null)
		            {
		                return NotFound();
		            }
		            // Unknown target keys drop out of this query without an error.
		            var messagetargetlist = UnitOfWork.GetRepository<MessageTarget>().GetTable().Where(x => relatedKeys.Contains(x.Id));
		            foreach (var related in messagetargetlist)
		            {
		                if (!item.MessageTargets.Contains(related))
		                {
		                    item.MessageTargets.Add(related);
		                }
		            }
					break;
				case "customproperties":
					if (!GetPropertyDefinition("Message", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
		            item = result.Include(x => x.CustomProperties).SingleOrDefault();
		            if (item == null)
		            {
		                return NotFound();
		            }
		            // Unknown custom property keys drop out of this query without an error.
		            var custompropertylist = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
		            foreach (var related in custompropertylist)
		            {
		                if (!item.CustomProperties.Contains(related))
		                {
		                    item.CustomProperties.Add(related);
		                }
		            }
					break;
				
				// An unrecognised navigation name returns 501 before Save, so nothing is
				// persisted.
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}
            // All additions are committed in one Save. PostCreateRef runs only if Save returns
            // without throwing.
            UnitOfWork.Save();
			PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// This mirrors CreateRef without the pre and post hooks. Keys are matched against the
        /// message's loaded collection, not against the related tables.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
			// Parsing is deferred here too. An invalid key string throws when the filter below is
			// enumerated.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var result = Repository.GetTable().Where(x => x.Id.Equals(key));

			Jalnotec.Data.Entities.Message item;
			// The navigation name is matched case-insensitively, as in CreateRef.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "messageaudits":
					if (!GetPropertyDefinition("Message", "MessageAudits").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
		            // Include is required, because the removal filter below reads only links
		            // already loaded on the message.
		            item = result.Include(x => x.MessageAudits).SingleOrDefault();
		            if (item == null)
		            {
		                return NotFound();
		            }
		            // Keys not currently linked to this message are ignored. Unlinking [a, c] when
		            // only a is linked removes just a.
		            var messageauditipInfo = item.MessageAudits.Where(x => relatedKeys.Contains(x.Id));
		            // ToList takes a snapshot first, because removing from the collection while
		            // the lazy Where still enumerates it would fail.
		            foreach (var related in messageauditipInfo.ToList())
		            {
		                item.MessageAudits.Remove(related);
		            }
					break;
				case "messagestatuses":
					if (!GetPropertyDefinition("Message", "MessageStatuses").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
		            item = result.Include(x => x.MessageStatuses).SingleOrDefault();
		            if (item == null)
		            {
		                return NotFound();
		            }
		            // Only statuses already linked to this message are candidates for removal.
		            var messagestatusipInfo = item.MessageStatuses.Where(x => relatedKeys.Contains(x.Id));
		            foreach (var related in messagestatusipInfo.ToList())
		            {
		                item.MessageStatuses.Remove(related);
		            }
					break;
				case "messagetargets":
					if (!GetPropertyDefinition("Message", "MessageTargets").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
		            item = result.Include(x => x.MessageTargets).SingleOrDefault();
		            if (item == null)
		            {
		                return NotFound();
		            }
		            // Only targets already linked to this message are candidates for removal.
		            var messagetargetipInfo = item.MessageTargets.Where(x => relatedKeys.Contains(x.Id));
		            foreach (var related in messagetargetipInfo.ToList())
		            {
		                item.MessageTargets.Remove(related);
		            }
					break;
				case "customproperties":
					if (!GetPropertyDefinition("Message", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
		            item = result.Include(x => x.CustomProperties).SingleOrDefault();
		            if (item == null)
		            {
		                return NotFound();
		            }
		            // Only custom properties already linked to this message are candidates for
		            // removal.
		            var custompropertyipInfo = item.CustomProperties.Where(x => relatedKeys.Contains(x.Id));
		            foreach (var related in custompropertyipInfo.ToList())
		            {
		                item.CustomProperties.Remove(related);
		            }
					break;
				
				default:
					// An unknown navigation name returns 501 with no changes saved.
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}
            // Removals are persisted in one Save, and the action returns 204 even when no key
            // matched a link.
            UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
	}
}
