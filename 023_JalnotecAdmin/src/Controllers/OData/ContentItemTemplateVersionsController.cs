/*
 * Admin OData endpoints for content item template versions: deleting several at once by key,
 * reading a version's custom properties, linking and unlinking them, and deleting a single
 * version. Custom-property reads and link edits first check the CustomProperties property
 * definition's view or edit flag and answer 403 when it is denied. Link edits load the version
 * with its custom properties expanded, change that collection, then save through the shared unit
 * of work. Deleting an unpublished version also sets its parent template back to the content of
 * its highest-numbered published version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Results;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
	[ODataRoutePrefix("contentitemtemplateversions")]
	[AdminApiAuthorization(typeof(ContentItemTemplateVersion))]
	public class ContentItemTemplateVersionsController : ODataBaseController<ContentItemTemplateVersion>
	{
		public ContentItemTemplateVersionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		// DELETE: Delete by set of keys sent in the Uri
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
		{
			// A Guid[] cannot bind to the single-key override below, so this calls the inherited
			// Delete overload that takes a key array.
			return Delete(ids);
		}
		
		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			if (!this.GetPropertyDefinition("ContentItemTemplateVersion", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			// SelectMany flattens the collection, so an unknown version key gives an empty result,
			// not a not-found response.
			var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return Ok(query);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("ContentItemTemplateVersion", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			
			var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			// SingleResult turns an empty match, where either key is wrong, into OData's
			// single-entity not-found response.
			return Ok(SingleResult.Create(query));
		}
		
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Select is lazy: a null body throws here, but a malformed key string throws
			// FormatException only when relatedKeys is first enumerated.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var item = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			// Only customproperties is handled, compared case-insensitively; any other navigation
			// property gets 501 and nothing is saved.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("ContentItemTemplateVersion", "CustomProperties").CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}
				
				var entity = item.Expand(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
				{
					return this.NotFound();
				}

				// Keys with no matching CustomProperty are skipped, and the Contains check keeps a
				// repeated request from adding a property twice.
				foreach (var relatedCustomProperty in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					if (!entity.CustomProperties.Contains(relatedCustomProperty))
					{
						entity.CustomProperties.Add(relatedCustomProperty);
					}
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}
			this.UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
		
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var item = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("ContentItemTemplateVersion", "CustomProperties").CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}
				
				var entity = item.Expand(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
				{
					return this.NotFound();
				}

				// ToList takes a snapshot of the matches so the loop can remove from the same
				// collection it is iterating. Keys that are not linked are ignored.
				foreach (var relatedCustomProperty in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					entity.CustomProperties.Remove(relatedCustomProperty);
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}
			this.UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
		
		public override IHttpActionResult Delete([FromODataUri] Guid key)
		{
			var contentItemTemplateVersionToDelete = Repository.Get(key);
			
			if (contentItemTemplateVersionToDelete == null)
			{
				return NotFound();
			}

			// PreDelete runs before the published check.
			this.PreDelete(contentItemTemplateVersionToDelete);

			if (contentItemTemplateVersionToDelete.PublishedOn != null)
			{
				// A published version cannot be deleted, and this 400 is thrown as an exception,
				// not returned as a result.
				throw new HttpException(400, $"Cannot delete Content Item Template Version with id {key} because it is already published.");
			}

			// The result of base.Delete is discarded. The entity loaded above still supplies
			// ContentItemTemplateId.
			base.Delete(key);

			var contentItemTemplate = this.UnitOfWork.GetRepository<ContentItemTemplate>().Get(contentItemTemplateVersionToDelete.ContentItemTemplateId);

			// Picks the highest VersionNumber among published versions. For example, with versions
			// 1 and 3 published and unpublished version 4 deleted, version 3 is chosen.
			var lastPublishedVersion = Repository.GetTable()
				.Where(o => o.PublishedOn != null && o.ContentItemTemplateId == contentItemTemplate.Id)
				.OrderByDescending(o => o.VersionNumber).FirstOrDefault();

			if (lastPublishedVersion == null)
			{
				// This is thrown after base.Delete has already run.
				throw new HttpException(400, $"Published Version for Content Item Template {contentItemTemplate.Name} ({contentItemTemplate.Id}) was not found.");
			}

			// The template becomes Published again, carrying the chosen version's HTML, style,
			// script and number, and is stamped with the current admin user and time.
			contentItemTemplate.Status = FrontEndResourceStatus.Published.ToString();
			contentItemTemplate.LastEditedHtmlContent = lastPublishedVersion.HtmlContent;
			contentItemTemplate.LastEditedStyleContent = lastPublishedVersion.StyleContent;
			contentItemTemplate.LastEditedScriptContent = lastPublishedVersion.ScriptContent;
			contentItemTemplate.LastEditedVersionNumber = lastPublishedVersion.VersionNumber;
			contentItemTemplate.LastEditedById = AdminContext.Current.UserProfile.Id;
			contentItemTemplate.LastEditedOn = DateTimeProvider.Current.Now;

			UnitOfWork.Save();

			// Success returns true with 200, while the reference actions return 204.
			return Ok(true);
		}
	}
}
