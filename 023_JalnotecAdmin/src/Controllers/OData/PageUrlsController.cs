/*
 * Serves PageUrl records over OData under the pageurls prefix, taking the standard entity
 * operations from the base controller and adding bulk delete plus handling of the CustomProperties
 * link. Reads of that link return the related CustomProperty rows as queries. CreateRef and
 * DeleteRef load the PageUrl together with its links, add or remove the named CustomProperty rows,
 * and then save the shared unit of work. Each CustomProperties action checks the property
 * definition, using View for reads and Edit for link changes, and answers 403 when it is denied.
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
	
	[ODataRoutePrefix("pageurls")]
	[Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(PageUrl))]
	public class PageUrlsController : ODataBaseController<PageUrl>
	{
		public PageUrlsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider) { }
		
		/// <summary>
		/// Bulk delete: the ids are bound from the query string and passed straight to the
		/// inherited Delete, which produces the response.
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
			if (!this.GetPropertyDefinition("PageUrl", "CustomProperties").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// The key filter is applied before SelectMany, so an unknown PageUrl key gives an
			// empty collection rather than 404. The query is returned unexecuted.
			var result = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("PageUrl", "CustomProperties").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// Both keys must match. A custom property that exists but is linked to a different
			// PageUrl gives an empty SingleResult.
			var result = SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
			return Ok(result);
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Guid.Parse runs lazily, each time this sequence is enumerated. A malformed string
			// throws FormatException at that point, not on this line.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The pre-hook runs before the navigation name and the Edit permission are checked, so
			// it also sees requests that later end in 403, 404 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);
			IQueryable<PageUrl> entitySet = Repository.GetTable().Where(x => x.Id.Equals(key));
			// The name match ignores case. Any navigation property other than CustomProperties
			// falls through to 501 Not Implemented.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("PageUrl", "CustomProperties").CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);

				// The existing links are loaded eagerly so that the membership check below
				// compares against what is stored.
				PageUrl entity = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
					return NotFound();
				
				// Keys with no matching CustomProperty row are skipped silently. For example, keys
				// [A, X] where only A exists link A alone and still return 204.
				foreach (var relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					// This check keeps a row that is already linked from being added a second
					// time.
					if (!entity.CustomProperties.Contains(relatedEntity))
						entity.CustomProperties.Add(relatedEntity);
				}
				
			}
			else
				return StatusCode(HttpStatusCode.NotImplemented);

			// Save is reached only on the success path, so the early returns above persist
			// nothing. PostCreateRef runs only after the save.
			this.UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			return StatusCode(HttpStatusCode.NoContent);
		}

		/// <summary>
		/// Unlinks CustomProperty rows from a PageUrl. It follows the same steps as CreateRef but
		/// calls no pre or post hook.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			Guid guid = key;
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			IQueryable<PageUrl> entitySet = Repository.GetTable().Where(x => x.Id.Equals(guid));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("PageUrl", "CustomProperties").CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);

				PageUrl entity = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
					return NotFound();
				
				// ToList takes a snapshot of the matches before any Remove, so the collection is
				// not changed while it is being enumerated. For example, links {A, B} with keys
				// [B, C] remove B and ignore C.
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
