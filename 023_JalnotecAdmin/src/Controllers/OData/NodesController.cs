/*
 * Exposes Node entities over OData under the "nodes" prefix, serving each node's Pages and
 * CustomProperties and adding or removing links to existing pages and custom properties. Every
 * read or link action first checks the field-level view or edit right on that collection and
 * answers 403 when it is denied. Reads return queries filtered to the node key, for the query
 * attribute to compose. Link changes load the node with the one collection involved, change it in
 * memory, then save the unit of work once and answer 204.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Extensions;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
	[ODataRoutePrefix("nodes")]
	[AdminApiAuthorization(typeof(Node))]
	public class NodesController : ODataBaseController<Node>
	{
		public NodesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			// Bulk deletion goes to the base class Delete, with the ids bound from the query
			// string.
			return Delete(ids);
		}

		//// Collection Properties
		[SecureEnableQuery]
		public IHttpActionResult GetPages([FromODataUri]Guid key)
		{
			// The right is checked on the Pages property, not on the node, before any query is
			// built.
			if (!GetPropertyDefinition(nameof(Node), nameof(Node.Pages)).CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// SelectMany flattens the pages of the one matching node, so an unknown key gives an
			// empty collection rather than 404.
			var queryable = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.Pages);
			return Ok(queryable);
		}
		[SecureEnableQuery]
		[ODataRoute("({key})/pages({pageKey})")]
		public IHttpActionResult GetPage(Guid key, Guid pageKey)
		{
			if (!GetPropertyDefinition(nameof(Node), nameof(Node.Pages)).CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// Both ids must match, so a page linked to a different node is not returned.
			// SingleResult lets a missing node or page come out as no entity.
			return Ok(SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.Pages.Where(p => p.Id == pageKey))));
		}
		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
		{
			if (!GetPropertyDefinition(nameof(Node), nameof(Node.CustomProperties)).CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			var queryable = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);
			return Ok(queryable);
		}
		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!GetPropertyDefinition(nameof(Node), nameof(Node.CustomProperties)).CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			return Ok(SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}

		// AddRef Collection
		[HttpPost]
		[HttpPut]
		public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			// Select is lazy, so Guid.Parse reruns on every enumeration, in PreCreateRef and again
			// in the query below. A malformed string throws at the first of these.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			PreCreateRef(key, navigationProperty, relatedKeys);

			var itemsToFind = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			// The property name is matched case-insensitively. An unknown name returns 501 without
			// saving, although PreCreateRef has already run.
			switch (navigationProperty.ToLowerInvariant())
			{
			case "pages":
				if (!GetPropertyDefinition(nameof(Node), nameof(Node.Pages)).CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				// Include loads the pages already linked, so the Contains check below sees the
				// full collection. SingleOrDefault gives null for an unknown node, which becomes
				// 404.
				var nodePagesCollection = itemsToFind.Include(x => x.Pages).SingleOrDefault();
				if (nodePagesCollection == null)
				{
					return this.NotFound();
				}

				var itemsToAdd = this.UnitOfWork.GetRepository<Page>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach (var itemToAdd in itemsToAdd)
				{
					// Pages that are already linked are skipped, so repeated keys or re-posting
					// the same link change nothing. Keys with no matching page are ignored
					// silently.
					if (!nodePagesCollection.Pages.Contains(itemToAdd))
					{
						nodePagesCollection.Pages.Add(itemToAdd);
					}
				}

				break;

			case "customproperties":
				if (!GetPropertyDefinition(nameof(Node), nameof(Node.CustomProperties)).CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var nodeCustomPropertiesCollection = itemsToFind.Include(x => x.CustomProperties).SingleOrDefault();
				if (nodeCustomPropertiesCollection == null)
				{
					return this.NotFound();
				}

				var itemsToAdd1 = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach (var itemToAdd in itemsToAdd1)
				{
					if (!nodeCustomPropertiesCollection.CustomProperties.Contains(itemToAdd))
					{
						nodeCustomPropertiesCollection.CustomProperties.Add(itemToAdd);
					}
				}

				break;

			default:
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// Whichever case ran, its changes are saved here once.
			this.UnitOfWork.Save();
			// PostCreateRef is reached only after a successful save.
			PostCreateRef(key, navigationProperty, relatedKeys);
			return this.StatusCode(HttpStatusCode.NoContent);
		}

		// DeleteRef Collection
		public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			// Unlike CreateRef, this action calls no pre or post hooks around the change.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			var itemsToFind = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			switch (navigationProperty.ToLowerInvariant())
			{
			case "pages":
				if (!GetPropertyDefinition(nameof(Node), nameof(Node.Pages)).CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var nodePagesCollection = itemsToFind.Include(x => x.Pages).SingleOrDefault();
				if (nodePagesCollection == null)
				{
					return this.NotFound();
				}

				// ToList copies the matches before removal, so the collection is not changed while
				// it is being enumerated. Keys that are not currently linked are ignored.
				var itemsToRemove = nodePagesCollection.Pages.Where(x => relatedKeys.Contains(x.Id)).ToList();
				foreach (var itemToRemove in itemsToRemove)
				{
					nodePagesCollection.Pages.Remove(itemToRemove);
				}

				break;

			case "customproperties":
				if (!GetPropertyDefinition(nameof(Node), nameof(Node.CustomProperties)).CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var nodeCustomPropertiesCollection = itemsToFind.Include(x => x.CustomProperties).SingleOrDefault();
				if (nodeCustomPropertiesCollection == null)
				{
					return this.NotFound();
				}

				var itemsToRemove1 = nodeCustomPropertiesCollection.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
				foreach (var itemToRemove in itemsToRemove1)
				{
					nodeCustomPropertiesCollection.CustomProperties.Remove(itemToRemove);
				}

				break;

			default:
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// The removals are saved together, and 204 is returned even when nothing was unlinked.
			this.UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
