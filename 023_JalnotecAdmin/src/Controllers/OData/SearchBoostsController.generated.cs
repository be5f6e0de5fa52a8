/*
 * Exposes SearchBoost entities as an OData set under "searchboosts", with bulk delete, reads of
 * each boost's CustomProperties, and adding or removing CustomProperty links. Each custom-property
 * action first checks the SearchBoost CustomProperties property definition and answers 403 without
 * it: reads need CanView and link changes need CanEdit. Link changes load the boost with its
 * CustomProperties included, change that collection and then persist it through UnitOfWork.Save.
 * CreateRef also calls PreCreateRef before this work and PostCreateRef after it.
 */
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

namespace Jalnotec.Admin.Controllers.OData
{
	[ODataRoutePrefix("searchboosts")]
	[AdminApiAuthorization(typeof(SearchBoost))]
	public partial class SearchBoostsController : ODataBaseController<SearchBoost>
	{
		public SearchBoostsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
		{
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
			var definitition = GetPropertyDefinition("SearchBoost", "CustomProperties");
			if (!definitition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			// Returned as an unexecuted query; an unknown key gives an empty set, not 404.
			var properties = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);

			return Ok(properties);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
						var definitition = GetPropertyDefinition("SearchBoost", "CustomProperties");
			if (!definitition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			// The id filter sits inside SelectMany, so a custom property not linked to this boost
			// matches nothing even if it exists.
			return Ok(SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}
		
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Parsing is deferred: each enumeration of relatedKeys re-runs Guid.Parse, so a
			// malformed string throws FormatException when the keys are first enumerated, not on
			// this line.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			PreCreateRef(key, navigationProperty, relatedKeys);

			var searchBoosts = Repository.GetTable().Where(x => x.Id.Equals(key));
			// Matching is case-insensitive; any other navigation property returns 501 before
			// anything is saved.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					var customPropertyDefinition = GetPropertyDefinition("SearchBoost", "CustomProperties");
					if (!customPropertyDefinition.CanEdit)
					{
						return StatusCode(HttpStatusCode.Forbidden);
					}
					
					var searchBoost = searchBoosts.Include(x => x.CustomProperties).SingleOrDefault();
					if (searchBoost == null)
					{
						return NotFound();
					}

					var asEnumerable = relatedKeys.AsEnumerable();
					// Keys with no matching CustomProperty row are skipped silently.
					var toAdd = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => asEnumerable.Contains(x.Id));
					foreach (var item in toAdd)
					{
						// Skips links already present, e.g. existing {A} with request [A, B] adds
						// only B.
						if (!searchBoost.CustomProperties.Contains(item))
						{
							searchBoost.CustomProperties.Add(item);
						}
					}
					break;
				default:
					return StatusCode(HttpStatusCode.NotImplemented);
			}

			UnitOfWork.Save();

			// Reached only after the save succeeds.
			PostCreateRef(key, navigationProperty, relatedKeys);

			return StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var searchBoosts = Repository.GetTable().Where(x => x.Id.Equals(key));
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					var customPropertyDefinition = GetPropertyDefinition("SearchBoost", "CustomProperties");
					if (!customPropertyDefinition.CanEdit)
					{
						return StatusCode(HttpStatusCode.Forbidden);
					}
					
					var searchBoost = searchBoosts.Include(x => x.CustomProperties).SingleOrDefault();
					if (searchBoost == null)
					{
						return NotFound();
					}
					// ToList copies the matches first, because removing from the collection while
					// the Where still enumerates it would throw. E.g. links {A, B, C} with request
					// [B, X] removes B and ignores X.
					var toRemove = searchBoost.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var item in toRemove)
					{
						searchBoost.CustomProperties.Remove(item);
					}
					break;

				default:
					return StatusCode(HttpStatusCode.NotImplemented);
			}

			UnitOfWork.Save();

			return StatusCode(HttpStatusCode.NoContent);
		}
	}
}
