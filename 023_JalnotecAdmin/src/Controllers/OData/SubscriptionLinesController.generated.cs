/*
 * Serves SubscriptionLine records over OData, where CustomProperties is the only navigation that
 * can be read or relinked. Reads check the CanView flag of that property definition and return
 * deferred queries keyed by the owner's id. CreateRef and DeleteRef accept only the
 * customproperties name and answer 501 for any other. They check CanEdit, load the owner with its
 * CustomProperties, change the collection in memory and persist it with UnitOfWork.Save.
 */
namespace Jalnotec.Admin.Controllers.OData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Web.Http;
	using Microsoft.AspNet.OData;
	using Microsoft.AspNet.OData.Query;
	using Microsoft.AspNet.OData.Routing;
	using Jalnotec.Admin.Attributes;
	using Jalnotec.Admin.Extensions;
	using Jalnotec.Admin.ODataExtensions;
	using Jalnotec.Admin.Utilities;
	using Jalnotec.Admin.Utilities.Extensions;
	using Jalnotec.Core.ApplicationDictionary;
	using Jalnotec.Core.ApplicationDictionary.Conditions;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Web.Responses;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.Data.Repositories.Pagination.Interfaces.Caching;
	using Jalnotec.Data.Repositories.SaveHandlers;

	[ODataRoutePrefix("subscriptionlines")]
	[AdminApiAuthorization(typeof(SubscriptionLine))]
	public class SubscriptionLinesController : ODataBaseController<SubscriptionLine>
	{
		/// <summary>
		/// Both dependencies go to the base controller, which provides Repository, UnitOfWork and
		/// GetPropertyDefinition.
		/// </summary>
		public SubscriptionLinesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}
		/// <summary>
		/// The ids come from the query string and go straight to the base Delete.
		/// </summary>
		[HttpDelete, ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] System.Guid[] ids)
		{
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
		{
			// A denied caller gets 403 before any lookup, even for an unknown key.
			if (!this.GetPropertyDefinition("SubscriptionLine", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// An unknown key yields an empty collection rather than 404, and the query is left
			// open for the OData options.
			IQueryable<CustomProperty> query = this.Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);

			return this.Ok(query);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(System.Guid key, System.Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("SubscriptionLine", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// A custom property that exists but belongs to another line gives an empty
			// SingleResult.
			return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}


		[AcceptVerbs("POST", "PUT")]

		public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Parsing is deferred until relatedKeys is enumerated, so a malformed string throws
			// there. A null body throws here.
			var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
				
			// The hook sees every request, including ones later rejected with 403, 404 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);
			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			// The comparison is case-insensitive. Any other name returns 501 after PreCreateRef
			// has already run.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("SubscriptionLine", "CustomProperties").CanEdit)
				{
				    return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var customPropertiesInstance = query.Include(x => x.CustomProperties).SingleOrDefault();

				if (customPropertiesInstance == null)
				{
				    return this.NotFound();
				}

				// Keys with no matching CustomProperty are skipped, and items already linked are
				// not added again.
				foreach (var navigatedItem in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
				    if (!customPropertiesInstance.CustomProperties.Contains(navigatedItem))
				    {
				        customPropertiesInstance.CustomProperties.Add(navigatedItem);
				    }
				}		
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// Each early return skips this, so a rejected request saves nothing. PostCreateRef
			// follows only a Save that did not throw.
			UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			return this.StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
				
			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("SubscriptionLine", "CustomProperties").CanEdit)
				{
				    return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var customPropertiesInstance = query.Include(x => x.CustomProperties).SingleOrDefault();

				if (customPropertiesInstance == null)
				{
				    return this.NotFound();
				}

				// The ToList snapshot keeps Remove from changing the collection while it is being
				// enumerated. Keys that are not linked are ignored.
				foreach (var navigatedItem in customPropertiesInstance.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
				    customPropertiesInstance.CustomProperties.Remove(navigatedItem);
				}		
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// DeleteRef calls neither PreCreateRef nor PostCreateRef.
			UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
