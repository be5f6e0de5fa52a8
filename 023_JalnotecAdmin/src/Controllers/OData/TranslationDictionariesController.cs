/*
 * Serves translation dictionaries through OData and manages the links between a dictionary and
 * existing custom properties. Reading those links requires CanView and changing them requires
 * CanEdit on the TranslationDictionary CustomProperties definition, otherwise 403 is returned.
 * Writes fetch the dictionary together with its collection, add or remove entries, then call Save
 * on the unit of work. Only the create path calls the base PreCreateRef and PostCreateRef hooks
 * around this. Any navigation property except customproperties gets 501.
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
	[ODataRoutePrefix("translationdictionaries")]
	[AdminApiAuthorization(typeof(TranslationDictionary))]
	public class TranslationDictionariesController : ODataBaseController<TranslationDictionary>
	{
		public TranslationDictionariesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			// Deletes the dictionaries whose ids arrive in the query string, using the inherited
			// Delete.
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			if (!this.GetPropertyDefinition("TranslationDictionary", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			var items = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			// Returned unexecuted so SecureEnableQuery can add filtering, paging and similar
			// options; a missing dictionary gives an empty list.
			return this.Ok(items);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("TranslationDictionary", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// Filtering inside SelectMany leaves at most the property with custompropertyKey, and
			// only when it is linked to this dictionary.
			var item = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			return this.Ok(SingleResult.Create(item));
		}

		[HttpPost]
		[HttpPut]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Parsing is deferred until relatedKeys is enumerated, so a malformed string throws a
			// FormatException there rather than here.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			this.PreCreateRef(key, navigationProperty, relatedKeys);
			IQueryable<TranslationDictionary> query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			// ToLowerInvariant makes this match case-insensitive, as OrdinalIgnoreCase does in
			// DeleteRef.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("TranslationDictionary", "CustomProperties").CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				// The current links are loaded with the record so the Contains test below checks
				// against them.
				var record = query.Include(x => x.CustomProperties).SingleOrDefault();
				if (record == null)
				{
					return this.NotFound();
				}

				// Unknown ids add nothing, and already-linked properties are not added twice. For
				// example, keys A and B with A linked add only B.
				foreach (CustomProperty item in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					if (!record.CustomProperties.Contains(item))
					{
						record.CustomProperties.Add(item);
					}
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();
			// Reached only after Save returns, so the hook runs once the links are stored.
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			return this.StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			IQueryable<TranslationDictionary> query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (string.Equals(navigationProperty, "customproperties", StringComparison.OrdinalIgnoreCase))
			{
				if (!this.GetPropertyDefinition("TranslationDictionary", "CustomProperties").CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var record = query.Include(x => x.CustomProperties).SingleOrDefault();
				if (record == null)
				{
					return this.NotFound();
				}

				// The matches are copied to a list before removal, so the collection is not
				// changed while it is being enumerated. Unlinked ids are ignored.
				foreach (CustomProperty item in record.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					record.CustomProperties.Remove(item);
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// Unlike CreateRef, no post hook runs after removals are saved.
			this.UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
