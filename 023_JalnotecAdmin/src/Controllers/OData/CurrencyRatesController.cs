/*
 * Exposes CurrencyRate entities over OData, adding a bulk delete and read, link and unlink
 * endpoints for each rate's CustomProperties collection on top of the inherited base controller.
 * Each custom-property endpoint first checks the CustomProperties property definition, CanView for
 * reads and CanEdit for link changes, and answers 403 when it is denied. Link changes load the
 * rate together with its collection, change that collection in memory, and persist it with one
 * Save on the shared UnitOfWork. CreateRef wraps this in pre- and post-create hooks.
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
	[ODataRoutePrefix("currencyrates")]
	[AdminApiAuthorization(typeof(CurrencyRate))]
	public class CurrencyRatesController : ODataBaseController<CurrencyRate>
	{
		public CurrencyRatesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// The ids come from the query string and are passed to the inherited Delete, so that
		/// method's rules apply here.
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
			// The permission is looked up by string names, so renaming the entity or the property
			// means changing these literals too.
			if (!GetPropertyDefinition("CurrencyRate", "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// The query is deferred and runs only after the OData layer applies the client's query
			// options; an unknown key yields an empty collection, not 404.
			var properties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

			return Ok(properties);
		}
		
		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!GetPropertyDefinition("CurrencyRate", "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			var properties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));

			// SingleResult marks the response as a single entity, and the filter on
			// custompropertyKey leaves at most one matching row per rate.
			return Ok(SingleResult.Create(properties));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Select is lazy, so each string is parsed whenever relatedKeys is enumerated, and a
			// malformed string throws at that point; a null body throws immediately.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			// Pre-Create Notification
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			// The pre-create hook has already run here, so it fires even when the request then
			// ends in 403, 404 or 501.
			var item = Repository.GetTable().Where(x => x.Id.Equals(key));

			// The match ignores case, so "CustomProperties" takes this branch; every other
			// navigation property gets 501.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!GetPropertyDefinition("CurrencyRate", "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				// Include loads the current links so Contains and Add work on them;
				// SingleOrDefault returns null for an unknown key and throws if more than one row
				// matches.
				var link = item.Include(x => x.CustomProperties).SingleOrDefault();
				if (link == null)
				{
					return NotFound();
				}

				// Keys that have no CustomProperty row are skipped without error.
				var items = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));

				foreach (var relatedItem in items)
				{
					// Prevents duplicate links: with keys {A, B} and A already linked, only B is
					// added.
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

			// Saving first means the post-create hook sees links that are already persisted.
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
				if (!GetPropertyDefinition("CurrencyRate", "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				var link = item.Include(x => x.CustomProperties).SingleOrDefault();
				if (link == null)
				{
					return NotFound();
				}

				// ToList copies the matches so the loop does not change the collection it is
				// enumerating; keys that are not linked are ignored.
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

			// Unlike CreateRef, no hooks surround this save; success returns 204 with no body.
			this.UnitOfWork.Save();

			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
