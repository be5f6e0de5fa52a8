/*
 * Serves AdminActionPermission entities over OData, adding reads and link edits for their
 * CustomProperties collection to the generic base controller. Reads require CanView and link
 * changes require CanEdit on that property definition, and a failed check returns 403 before data
 * is loaded. CreateRef and DeleteRef load the parent with CustomProperties included, change the
 * links in memory, and save once at the end. Any navigation name other than customproperties gets
 * 501.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Web.Http;
    using System.Collections.Generic;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ComponentModel;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("adminactionpermissions")]
    [AdminApiAuthorization(typeof(AdminActionPermission))]
    public class AdminActionPermissionsController : ODataBaseController<AdminActionPermission>
    {
        public AdminActionPermissionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Deletes several permissions in one request; the ids come from repeated query-string
        /// values and are passed to the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return this.Delete(ids);
		}

		[SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]System.Guid key)
        {
            if (!this.GetPropertyDefinition("AdminActionPermission", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key gives an empty collection rather than 404.
            var customPropertyCollection = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(customPropertyCollection);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
			if (!GetPropertyDefinition("AdminActionPermission", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

            // The child Id is matched only inside the given parent's collection, so a property
            // linked to another permission is not returned.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

		[AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Deferred parse: a bad string throws when relatedKeys is first enumerated, which may
            // be inside PreCreateRef.
            IEnumerable<System.Guid> relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

			var table = Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing makes the navigation name match regardless of the client's casing.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
					if (!GetPropertyDefinition("AdminActionPermission", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}

					// SingleOrDefault returns null for an unknown key, which becomes 404, and
					// throws if the key matches more than one row.
					var customPropertiesSet = table.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customPropertiesSet == null)
                    {
                        return this.NotFound();
                    }

                    var repositoryCustomProperties = this.UnitOfWork.GetRepository<CustomProperty>();
                    // Keys with no matching CustomProperty are ignored, and items already linked
                    // are not added twice, so repeating the same request still returns 204 and
                    // changes nothing.
                    foreach (var relatedItem in repositoryCustomProperties.GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!customPropertiesSet.CustomProperties.Contains(relatedItem))
                        {
                            customPropertiesSet.CustomProperties.Add(relatedItem);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            // Called only after the save has returned, so it runs only once the new links are
            // persisted.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
            var table = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
					if (!GetPropertyDefinition("AdminActionPermission", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}

					var customPropertiesSet = table.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customPropertiesSet == null)
                    {
                        return this.NotFound();
                    }
                    
                    // ToList takes a snapshot so that Remove does not change the collection while
                    // it is being enumerated.
                    var customPropertiesToRemove = customPropertiesSet.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var customPropertyToRemove in customPropertiesToRemove)
                    {
                        customPropertiesSet.CustomProperties.Remove(customPropertyToRemove);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Only a completed case reaches this save, so the early 403, 404 and 501 returns
            // persist nothing.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
