/*
 * Serves CustomerBudget entities through OData and extends the inherited base controller with a
 * bulk delete plus endpoints that read, link and unlink a budget's CustomProperties. Before
 * touching data, each custom-property action checks the CustomProperties property definition
 * (CanView to read, CanEdit to change links) and returns 403 when the check fails. Link changes
 * load the budget with its collection included, add or remove items in memory, and commit with a
 * single UnitOfWork Save. Only CreateRef calls the pre- and post-create notification hooks.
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
	[ODataRoutePrefix("customerbudgets")]
	[AdminApiAuthorization(typeof(CustomerBudget))]
	public class CustomerBudgetsController : ODataBaseController<CustomerBudget>
	{
		public CustomerBudgetsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Bulk delete: the ids are bound from the query string and handed to the inherited Delete
		/// without any further checks here.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
		{
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			// The check uses string names, so it must stay in step with the entity and property
			// names it refers to.
			if (!GetPropertyDefinition("CustomerBudget", "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// No query runs until the OData layer applies the query options; a key that matches no
			// budget returns an empty list rather than 404.
			var properties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

			return Ok(properties);
		}
		
		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!GetPropertyDefinition("CustomerBudget", "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// The inner filter narrows the result to one custom property, and SingleResult.Create
			// presents it as a single entity.
			var properties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));

			return Ok(SingleResult.Create(properties));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Parsing is deferred by Select: a bad GUID string throws when relatedKeys is first
			// enumerated, and the strings are parsed again on each later pass.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			// Pre-Create Notification
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			// PreCreateRef has already been called by this point, so it runs for requests that end
			// in 403, 404 or 501 as well as for successful ones.
			var item = Repository.GetTable().Where(x => x.Id.Equals(key));

			// Lower-casing makes the match case-insensitive; any other navigation property returns
			// 501.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!GetPropertyDefinition("CustomerBudget", "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				// The included collection is what Contains and Add act on; SingleOrDefault returns
				// null for a missing budget and throws on a duplicate key.
				var link = item.Include(x => x.CustomProperties).SingleOrDefault();
				if (link == null)
				{
					return NotFound();
				}

				// Keys with no matching CustomProperty simply produce no row.
				var items = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));

				foreach (var relatedItem in items)
				{
					// Skips properties that are already linked, e.g. keys {A, B} with A present
					// adds only B.
					if (!link.CustomProperties.Contains(relatedItem))
					{
						link.CustomProperties.Add(relatedItem);
					}
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// The save comes before PostCreateRef, so the hook runs only after the changes are
			// stored.
			this.UnitOfWork.Save();

			// Post-Create Notification
			this.PostCreateRef(key, navigationProperty, relatedKeys);

			return this.StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var item = Repository.GetTable().Where(x => x.Id.Equals(key));

			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!GetPropertyDefinition("CustomerBudget", "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				var link = item.Include(x => x.CustomProperties).SingleOrDefault();
				if (link == null)
				{
					return NotFound();
				}

				// The matches are materialised first so that removing them does not alter the
				// sequence being looped over; keys that are not linked are ignored.
				var items = link.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();

				foreach (var relatedItem in items)
				{
					link.CustomProperties.Remove(relatedItem);
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// No notification hooks run around this save, unlike in CreateRef; success returns
			// 204.
			this.UnitOfWork.Save();

			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
