/*
 * Exposes SearchSynonym entities as an OData set under "searchsynonyms", with bulk delete, reads
 * of a synonym's CustomProperties, and linking or unlinking CustomProperty rows. Each
 * custom-property action checks the SearchSynonym CustomProperties property definition first,
 * requiring CanView to read and CanEdit to change links, and returns 403 otherwise. Link changes
 * load the synonym with its CustomProperties included, modify that collection, then persist it via
 * UnitOfWork.Save. CreateRef also calls PreCreateRef before and PostCreateRef after this work.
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
	[ODataRoutePrefix("searchsynonyms")]
	[AdminApiAuthorization(typeof(SearchSynonym))]
	public class SearchSynonymsController : ODataBaseController<SearchSynonym>
	{
		public SearchSynonymsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			// Forwards the ids unchanged to the base Delete.
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			var definitition = GetPropertyDefinition("SearchSynonym", "CustomProperties");
			if (!definitition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			// Left as an unexecuted query; an unknown key produces an empty set, not 404.
			var properties = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);

			return Ok(properties);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
						var definitition = GetPropertyDefinition("SearchSynonym", "CustomProperties");
			if (!definitition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			// Filtering by id inside SelectMany means a custom property not linked to this synonym
			// is not found, even if it exists elsewhere.
			return Ok(SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}
		
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Deferred: Guid.Parse runs on each enumeration of relatedKeys, so a bad key string
			// throws FormatException at the first enumeration, not here.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			PreCreateRef(key, navigationProperty, relatedKeys);

			var searchSynonyms = Repository.GetTable().Where(x => x.Id.Equals(key));
			// Case-insensitive match; any other navigation property returns 501 with nothing
			// saved.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					var customPropertyDefinition = GetPropertyDefinition("SearchSynonym", "CustomProperties");
					if (!customPropertyDefinition.CanEdit)
					{
						return StatusCode(HttpStatusCode.Forbidden);
					}
					
					var searchSynonym = searchSynonyms.Include(x => x.CustomProperties).SingleOrDefault();
					if (searchSynonym == null)
					{
						return NotFound();
					}

					var asEnumerable = relatedKeys.AsEnumerable();
					// Keys with no CustomProperty row are silently dropped.
					var toAdd = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => asEnumerable.Contains(x.Id));
					foreach (var item in toAdd)
					{
						// Already-linked items are not added twice: {A} linked plus request [A, B]
						// adds only B.
						if (!searchSynonym.CustomProperties.Contains(item))
						{
							searchSynonym.CustomProperties.Add(item);
						}
					}
					break;
				default:
					return StatusCode(HttpStatusCode.NotImplemented);
			}

			UnitOfWork.Save();

			// Reached only after a successful save.
			PostCreateRef(key, navigationProperty, relatedKeys);

			return StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var searchSynonyms = Repository.GetTable().Where(x => x.Id.Equals(key));
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					var customPropertyDefinition = GetPropertyDefinition("SearchSynonym", "CustomProperties");
					if (!customPropertyDefinition.CanEdit)
					{
						return StatusCode(HttpStatusCode.Forbidden);
					}
					
					var searchSynonym = searchSynonyms.Include(x => x.CustomProperties).SingleOrDefault();
					if (searchSynonym == null)
					{
						return NotFound();
					}
					// ToList snapshots the matches, because removing from the collection while the
					// Where still enumerates it would throw. E.g. links {A, B, C} with request [B,
					// X] removes B and skips X.
					var toRemove = searchSynonym.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var item in toRemove)
					{
						searchSynonym.CustomProperties.Remove(item);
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
