/*
 * Serves SearchTermRedirect records over OData for the admin API. It adds archive and delete
 * endpoints that take id lists from the query string, and endpoints that read, link and unlink the
 * record's CustomProperties collection. Each custom-property action first checks the view or edit
 * right on the CustomProperties field and answers 403 without it. Link changes load the record
 * with its CustomProperties, change that collection in memory, then commit once through the unit
 * of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
	using System.Diagnostics.CodeAnalysis;
	using Jalnotec.Admin.Attributes;
	
	
	///<summary>
	/// Use this class as a template to expose OData entities for a SearchTermRedirect
	///</summary>
	[ODataRoutePrefix("searchtermredirects")]
    [AdminApiAuthorization(typeof(SearchTermRedirect))]
	public class SearchTermRedirectsController : ODataArchivableController<SearchTermRedirect>
	{
		public SearchTermRedirectsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}
		
		[HttpDelete]
		[ODataRoute("archive")]
		public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
		{
			// Reuses the base Archive action with an empty ODataActionParameters, so only the ids
			// from the query string are passed in.
			return this.Archive(ids, new ODataActionParameters());
		}

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key) 
		{
			// The view right is checked before any query is built, so a caller without it gets 403
			// even for an unknown key.
			if(!this.GetPropertyDefinition("SearchTermRedirect", "CustomProperties").CanView)
				return this.StatusCode(HttpStatusCode.Forbidden);
			// The result stays a query and is not run here; an unknown key yields an empty list,
			// not 404.
			var queryResult = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(queryResult);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if(!this.GetPropertyDefinition("SearchTermRedirect", "CustomProperties").CanView)
				return this.StatusCode(HttpStatusCode.Forbidden);
			var queryResult = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			// A property matches only when it is linked to the record with the given key;
			// SingleResult presents the match as one entity rather than a collection.
			return this.Ok(SingleResult.Create(queryResult));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings) 
		{
			// Parsing is deferred: each string is parsed whenever relatedKeys is enumerated, so a
			// malformed value throws at that point, not on this line.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The pre hook runs before the navigation name and edit right are checked, so it is
			// called even for requests that end in 403 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			// The name is lowered first, so "CustomProperties" and "customproperties" both reach
			// this branch; any other name gets 501.
			if(navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if(!this.GetPropertyDefinition("SearchTermRedirect", "CustomProperties").CanEdit)
					return this.StatusCode(HttpStatusCode.Forbidden);
				// Include loads the collection so the Contains and Add calls below work on the
				// record's existing links; no record means 404.
				SearchTermRedirect item = entity.Include(x => x.CustomProperties).SingleOrDefault();
				if(item == null)
					return this.NotFound();

				// Keys that match no CustomProperty are skipped silently, e.g. three keys with two
				// existing properties link two.
				var relatedItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach(var relatedItem in relatedItems)
				{
					// Already linked properties are skipped, so repeating the same request adds no
					// second link.
					if(!item.CustomProperties.Contains(relatedItem))
            			item.CustomProperties.Add(relatedItem);
				}
			}
			else
			    return this.StatusCode(HttpStatusCode.NotImplemented);
			// Save runs once after every link is added, and the post hook runs only after it; the
			// 403, 404 and 501 paths return before both.
			this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
			return this.StatusCode(HttpStatusCode.NoContent);
		}
		
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings) 
		{
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if(navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if(!this.GetPropertyDefinition("SearchTermRedirect", "CustomProperties").CanEdit)
					return this.StatusCode(HttpStatusCode.Forbidden);
				SearchTermRedirect item = entity.Include(x => x.CustomProperties).SingleOrDefault();
				if(item == null)
					return this.NotFound();

				// ToList copies the matches first, so the removals below do not change the
				// collection while it is being enumerated; ids not linked are ignored.
				var relatedItems = item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
				foreach(var relatedItem in relatedItems)
				{
            		item.CustomProperties.Remove(relatedItem);
				}
			}
			else
			    return this.StatusCode(HttpStatusCode.NotImplemented);
			this.UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
