/*
 * Exposes SearchStopword entities as an OData set under "searchstopwords", with bulk delete by id,
 * reads of a stopword's CustomProperties, and adding or removing CustomProperty links. Every
 * custom-property action checks the SearchStopword CustomProperties property definition and
 * returns 403 if the right is missing: CanView for reads, CanEdit for link changes. Link changes
 * load the stopword with its CustomProperties included, edit that collection in memory, and write
 * it with UnitOfWork.Save. CreateRef calls PreCreateRef before the work and PostCreateRef after
 * the save.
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
	[ODataRoutePrefix("searchstopwords")]
	[AdminApiAuthorization(typeof(SearchStopword))]
	public class SearchStopwordsController : ODataBaseController<SearchStopword>
	{
		public SearchStopwordsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			// Hands the id array straight to the base Delete.
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			var definitition = GetPropertyDefinition("SearchStopword", "CustomProperties");
			if (!definitition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			// The query is returned unexecuted; a key matching no stopword yields an empty
			// collection rather than 404.
			var properties = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);

			return Ok(properties);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
						var definitition = GetPropertyDefinition("SearchStopword", "CustomProperties");
			if (!definitition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			// Because the id filter is inside SelectMany, a custom property that exists but is not
			// linked to this stopword is not returned.
			return Ok(SingleResult.Create(Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}
		
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Guid.Parse runs lazily on every enumeration of relatedKeys, so a malformed key
			// string raises FormatException only once the keys are read.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			PreCreateRef(key, navigationProperty, relatedKeys);

			var searchStopwords = Repository.GetTable().Where(x => x.Id.Equals(key));
			// Comparison ignores case; any navigation other than customproperties gets 501 and
			// nothing is saved.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					var customPropertyDefinition = GetPropertyDefinition("SearchStopword", "CustomProperties");
					if (!customPropertyDefinition.CanEdit)
					{
						return StatusCode(HttpStatusCode.Forbidden);
					}
					
					var searchStopword = searchStopwords.Include(x => x.CustomProperties).SingleOrDefault();
					if (searchStopword == null)
					{
						return NotFound();
					}

					var asEnumerable = relatedKeys.AsEnumerable();
					// Requested keys without a CustomProperty row are ignored without error.
					var toAdd = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => asEnumerable.Contains(x.Id));
					foreach (var item in toAdd)
					{
						// Prevents duplicate links: with {A} linked and [A, B] requested, only B
						// is added.
						if (!searchStopword.CustomProperties.Contains(item))
						{
							searchStopword.CustomProperties.Add(item);
						}
					}
					break;
				default:
					return StatusCode(HttpStatusCode.NotImplemented);
			}

			UnitOfWork.Save();

			// Runs only once the save has succeeded.
			PostCreateRef(key, navigationProperty, relatedKeys);

			return StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var searchStopwords = Repository.GetTable().Where(x => x.Id.Equals(key));
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					var customPropertyDefinition = GetPropertyDefinition("SearchStopword", "CustomProperties");
					if (!customPropertyDefinition.CanEdit)
					{
						return StatusCode(HttpStatusCode.Forbidden);
					}
					
					var searchStopword = searchStopwords.Include(x => x.CustomProperties).SingleOrDefault();
					if (searchStopword == null)
					{
						return NotFound();
					}
					// The matches are copied with ToList first, since removing from the collection
					// while the Where still enumerates it would throw. E.g. links {A, B, C} with
					// request [B, X]: B is removed, X is ignored.
					var toRemove = searchStopword.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var item in toRemove)
					{
						searchStopword.CustomProperties.Remove(item);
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
