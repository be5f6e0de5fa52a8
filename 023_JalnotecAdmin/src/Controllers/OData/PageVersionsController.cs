/*
 * Serves PageVersion records over OData under the pageversions prefix, adding bulk delete and
 * management of the CustomProperties navigation to the inherited entity operations. The two GET
 * actions hand back filtered CustomProperty queries. CreateRef and DeleteRef change the set of
 * linked rows in memory, and then a single UnitOfWork.Save commits the change. Every one of these
 * actions first asks the property definition for PageVersion.CustomProperties whether the caller
 * may view or edit it, and returns 403 if not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Admin.ODataExtensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
	using Jalnotec.Admin.Attributes;
	
	[ODataRoutePrefix("pageversions")]
	[Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(PageVersion))]
	public class PageVersionsController : ODataBaseController<PageVersion>
	{
		public PageVersionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider) { }
		
		/// <summary>
		/// The ids come from the URI, not the body, and deletion is delegated entirely to the base
		/// Delete.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
		{
			return Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			if (!this.GetPropertyDefinition("PageVersion", "CustomProperties").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// When no PageVersion has this key, SelectMany yields nothing and the response is an
			// empty set, not 404.
			var result = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("PageVersion", "CustomProperties").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// The SingleResult wraps a query that matches at most the one property whose id equals
			// custompropertyKey, and only among this version's links.
			var result = SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
			return Ok(result);
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// This is a deferred projection: strings are parsed on enumeration, and an invalid one
			// surfaces there as a FormatException.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// Called before any permission or existence check, so the hook runs even when the
			// request is later rejected.
			this.PreCreateRef(key, navigationProperty, relatedKeys);
			IQueryable<PageVersion> entitySet = Repository.GetTable().Where(x => x.Id.Equals(key));
			// Comparison is case-insensitive. Only CustomProperties is supported, and every other
			// name returns 501.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("PageVersion", "CustomProperties").CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);

				// The Include loads the current links, so Contains and Add operate on the stored
				// collection.
				PageVersion entity = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
					return NotFound();
				
				// Only ids that exist in the CustomProperty table are linked. Unknown ids are
				// dropped without error.
				foreach (var relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					// Adding a property that is already linked is a no-op, so repeating the same
					// request leaves a single link.
					if (!entity.CustomProperties.Contains(relatedEntity))
						entity.CustomProperties.Add(relatedEntity);
				}
				
			}
			else
				return StatusCode(HttpStatusCode.NotImplemented);

			// Changes are committed only here, after the link edits succeed. The post-hook sees
			// the saved state.
			this.UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			return StatusCode(HttpStatusCode.NoContent);
		}

		/// <summary>
		/// Removes links between a PageVersion and CustomProperty rows. It has no hook calls around
		/// it, unlike CreateRef.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			Guid guid = key;
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			IQueryable<PageVersion> entitySet = Repository.GetTable().Where(x => x.Id.Equals(guid));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("PageVersion", "CustomProperties").CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);

				PageVersion entity = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
					return NotFound();
				
				// The matches are copied to a list first, because removing from the collection
				// while filtering it lazily would change it during enumeration. Keys that are not
				// currently linked are ignored.
				foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					entity.CustomProperties.Remove(relatedEntity);
				}
				
			}
			else
				return StatusCode(HttpStatusCode.NotImplemented);

			this.UnitOfWork.Save();
			return StatusCode(HttpStatusCode.NoContent);
		}
	}
}
