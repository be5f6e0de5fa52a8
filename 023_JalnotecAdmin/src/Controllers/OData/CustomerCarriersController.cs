/*
 * Publishes CustomerCarrier entities on OData routes and builds on the inherited base controller
 * with a bulk delete and with endpoints that list, fetch, link and unlink the carrier's
 * CustomProperties. Access to those endpoints depends on the CustomProperties property definition:
 * CanView for the two reads and CanEdit for link changes, with 403 returned otherwise. The link
 * endpoints load the carrier with its collection, change that collection, and save everything
 * through the shared UnitOfWork in one call. CreateRef also calls notification hooks before and
 * after its work, and DeleteRef calls none.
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
	[ODataRoutePrefix("customercarriers")]
	[AdminApiAuthorization(typeof(CustomerCarrier))]
	public class CustomerCarriersController : ODataBaseController<CustomerCarrier>
	{
		public CustomerCarriersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Takes the ids from the query string and delegates to the inherited Delete, which decides
		/// what happens for each id.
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
			// The permission lookup uses literal entity and property names, so those strings must
			// match the definitions exactly.
			if (!GetPropertyDefinition("CustomerCarrier", "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// The query stays deferred so that SecureEnableQuery can apply the request's query
			// options; an unknown carrier key gives an empty result, not 404.
			var properties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

			return Ok(properties);
		}
		
		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!GetPropertyDefinition("CustomerCarrier", "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// The custom property is filtered inside SelectMany, and SingleResult tells OData to
			// return a single entity instead of a collection.
			var properties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));

			return Ok(SingleResult.Create(properties));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Because Select is lazy, Guid.Parse runs only when relatedKeys is enumerated and
			// throws there on bad input; a null body makes Select throw at once.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			// Pre-Create Notification
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			// The pre-create hook has already fired for every request, including those that the
			// checks below turn into 403, 404 or 501.
			var item = Repository.GetTable().Where(x => x.Id.Equals(key));

			// Compared in lower case, so the casing of the route segment does not matter; other
			// navigation properties get 501.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!GetPropertyDefinition("CustomerCarrier", "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				// Include loads the current links for the Contains check below; SingleOrDefault
				// returns null when no carrier matches and throws if several do.
				var link = item.Include(x => x.CustomProperties).SingleOrDefault();
				if (link == null)
				{
					return NotFound();
				}

				// Unknown keys are dropped silently because they match no row.
				var items = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));

				foreach (var relatedItem in items)
				{
					// Avoids linking the same property twice: for keys {A, B} with A already
					// linked, only B is added.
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

			// Saving before PostCreateRef means the hook runs only after the links are persisted.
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
				if (!GetPropertyDefinition("CustomerCarrier", "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				var link = item.Include(x => x.CustomProperties).SingleOrDefault();
				if (link == null)
				{
					return NotFound();
				}

				// ToList takes a snapshot so that Remove does not modify the collection while it
				// is being enumerated; keys that are not currently linked have no effect.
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

			// No pre- or post-notification runs here, unlike in CreateRef; success returns 204
			// with an empty body.
			this.UnitOfWork.Save();

			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
