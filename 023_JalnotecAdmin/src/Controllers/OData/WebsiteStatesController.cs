/*
 * Serves WebsiteState records over OData routes under "websitestates", adding a bulk delete route
 * and access to each state's CustomProperties links on top of ODataBaseController. Reads and link
 * changes first check the CustomProperties property definition and return 403 when view or edit
 * rights are missing. Link changes load the parent with its current custom properties, change that
 * collection in memory, and persist it with one UnitOfWork.Save call.
 */
namespace Jalnotec.Admin.Controllers.OData
{
	using Jalnotec.Admin.Attributes;
	using Jalnotec.Admin.ODataExtensions;
	using Jalnotec.Core.ApplicationDictionary;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Web.Http;

	[Microsoft.AspNet.OData.Routing.ODataRoutePrefix("websitestates")]
	[AdminApiAuthorization(typeof(WebsiteState))]
	public class WebsiteStatesController : ODataBaseController<WebsiteState>
	{
		public WebsiteStatesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		[HttpDelete]
		[Microsoft.AspNet.OData.Routing.ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([Microsoft.AspNet.OData.FromODataUri] Guid key)
		{
			if (!GetPropertyDefinition(nameof(WebsiteState), "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// An unknown key gives an empty set rather than 404, because the filter simply matches
			// no parent.
			var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return Ok(query);
		}

		[SecureEnableQuery]
		[Microsoft.AspNet.OData.Routing.ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!GetPropertyDefinition(nameof(WebsiteState), "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// The result is empty when either id fails to match, including a custom property that
			// belongs to a different state.
			return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}

		[HttpPost]
		[HttpPut]
		public IHttpActionResult CreateRef([Microsoft.AspNet.OData.FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Select is lazy, so strings are parsed each time relatedKeys is enumerated and a
			// malformed key throws FormatException at first use, not here.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The pre-hook runs before the navigation name, edit right and parent are checked, so
			// it also fires for requests that end in 403, 404 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);
			var entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			// The match ignores case; any navigation property other than CustomProperties returns
			// 501.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!GetPropertyDefinition(nameof(WebsiteState), "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				// Include loads the existing links so the Contains check below can see them; an
				// unknown key gives null and so 404.
				var parent = entities.Include(x => x.CustomProperties).SingleOrDefault();
				if (parent == null)
				{
					return this.NotFound();
				}
				var collection = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach (var child in collection)
				{
					// Already linked items are skipped and unknown ids never match, so with keys A
					// (linked) and B (unlinked) only B is added.
					if (!parent.CustomProperties.Contains(child))
					{
						parent.CustomProperties.Add(child);
					}
				}
			}
			else
			{
				return StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			return StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([Microsoft.AspNet.OData.FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!GetPropertyDefinition(nameof(WebsiteState), "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				var parent = entities.Include(x => x.CustomProperties).SingleOrDefault();
				if (parent == null)
				{
					return this.NotFound();
				}
				var collection = parent.CustomProperties.Where(x => relatedKeys.Contains(x.Id));
				// ToList copies the matches first, since removing from CustomProperties while
				// lazily filtering it would change the collection under its own enumerator.
				foreach (var child in collection.ToList())
				{
					parent.CustomProperties.Remove(child);
				}
			}
			else
			{
				return StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();
			return StatusCode(HttpStatusCode.NoContent);
		}
	}
}
