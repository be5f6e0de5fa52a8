/*
 * Exposes UserProfileWishListTag entities over OData under the userprofilewishlisttags prefix,
 * adding bulk delete and the CustomProperties navigation to the generic base controller. Reads of
 * the navigation check CanView on the property definition and then return a query filtered by the
 * tag key. CreateRef and DeleteRef check CanEdit, load the tag with its CustomProperties, change
 * the links in memory and persist them with one UnitOfWork.Save at the end. Any early 403, 404 or
 * 501 return leaves the unit of work unsaved.
 */
#pragma warning disable 1591

namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using System.Web.Http;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data.DynamicLinq;
    using Jalnotec.Data.Extensions;

	[AdminApiAuthorization(typeof(UserProfileWishListTag))]
    [ODataRoutePrefix("userprofilewishlisttags")]
    public class UserProfileWishListTagsController : ODataBaseController<UserProfileWishListTag>
    {
		public UserProfileWishListTagsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
		
		/// <summary>
		/// Reads the ids from the query string, not the body, and passes them unchanged to the
		/// inherited Delete.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
		{
			// The check runs before any query is built, so a caller without view rights gets 403
			// even for a key that matches no tag.
			if (!this.GetPropertyDefinition("UserProfileWishListTag", "CustomProperties").CanView)
            {
				return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

			// An unknown key gives an empty collection, not a not-found result, because the filter
			// simply matches no tag.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(System.Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("UserProfileWishListTag", "CustomProperties").CanView)
            {
				return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

			// The inner Where narrows the result to one related key, so the query yields zero or
			// one element, and SingleResult marks it as a single-entity response.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(result));
		}


		[AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so each string is parsed on every enumeration of relatedKeys, and a
            // malformed string throws FormatException at the first enumeration rather than here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs before the navigation name is matched and before the permission check, so it
            // also runs for requests that end in 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var set = Repository.GetTable().Where(x => x.Id.Equals(key));

            // Matching ignores case: "CustomProperties" and "customproperties" both reach the case
            // below.
            switch (navigationProperty.ToLowerInvariant())
            {
				case "customproperties":
				{
					if (!this.GetPropertyDefinition("UserProfileWishListTag", "CustomProperties").CanEdit)
                    {
						return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }
					
					// Include loads the links the tag already has, so the Contains test below can
					// see them. SingleOrDefault expects at most one tag per Id.
					var entity = set.Include(x => x.CustomProperties).SingleOrDefault();
					if (entity == null)
                    {
                        return this.NotFound();
                    }

					// For example, keys A (already linked), B (not linked) and C (no such
					// property) add only B. C is ignored, and the call still returns 204.
					foreach (var item in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!entity.CustomProperties.Contains(item))
                        {
                            entity.CustomProperties.Add(item);
                        }
                    }
					break;
				}
					
				default:
                    return StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            // This line is reached only through break, so nothing is saved on the error paths
            // above.
            UnitOfWork.Save();

            // Runs after the save, so it sees the links as persisted.
            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }

		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The keys are parsed lazily, as in CreateRef. No pre or post hooks run on this path.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var set = Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
				case "customproperties":
				{
					if (!this.GetPropertyDefinition("UserProfileWishListTag", "CustomProperties").CanEdit)
                    {
						return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }
					
					var entity = set.Include(x => x.CustomProperties).SingleOrDefault();
					if (entity == null)
                    {
                        return this.NotFound();
                    }

					// ToList copies the matches before any removal, because removing items while
					// the Where enumeration is still running would invalidate it. Keys that are
					// not currently linked are ignored.
					foreach (var item in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						entity.CustomProperties.Remove(item);
                    }
					break;
				}
					
				default:
                    return StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();
            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }
	}
}
#pragma warning restore 1591
