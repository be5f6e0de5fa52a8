/*
 * Serves AdminActionConfiguration entities over OData, adding reads and link edits for its
 * ActionPermissions and CustomProperties collections to the generic base controller. Each
 * navigation read first checks the collection's property definition for CanView, and each link
 * change checks it for CanEdit. A failed check answers 403 before any data is loaded. Link changes
 * load the parent with the target collection included, change that collection in memory, and
 * persist with one UnitOfWork.Save at the end, so any early return leaves the store untouched.
 * CreateRef also calls PreCreateRef before the change and PostCreateRef after the save.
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

    [ODataRoutePrefix("adminactionconfigurations")]
    [AdminApiAuthorization(typeof(AdminActionConfiguration))]
    public class AdminActionConfigurationsController : ODataBaseController<AdminActionConfiguration>
    {
        /// <summary>
        /// Both dependencies go straight to the base, which supplies the Repository and UnitOfWork
        /// members used below.
        /// </summary>
        public AdminActionConfigurationsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Deletes several entities in one DELETE request with the ids taken from the query string,
        /// for example ?ids={guid}&amp;ids={guid}; the work is done by the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return this.Delete(ids);
		}

		[SecureEnableQuery]
        public IHttpActionResult GetActionPermissions([FromODataUri]System.Guid key)
        {
            // The view right is checked before any query is built, so a denied caller gets 403 and
            // nothing is read.
            if (!this.GetPropertyDefinition("AdminActionConfiguration", "ActionPermissions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filters to the one parent by key and flattens its collection; an unknown key yields
            // an empty collection rather than 404.
            var customPropertyCollection = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ActionPermissions);
            return this.Ok(customPropertyCollection);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/actionpermissions({adminactionpermissionKey})")]
        public IHttpActionResult GetActionPermission(Guid key, Guid adminactionpermissionKey)
        {
			if (!GetPropertyDefinition("AdminActionConfiguration", "ActionPermissions").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

            // The inner Where limits the result to the child with the requested Id inside this
            // parent only, so a valid child Id under a different parent gives no result;
            // SingleResult marks the response as one entity, not a list.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ActionPermissions.Where(p => p.Id == adminactionpermissionKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]System.Guid key)
        {
            if (!this.GetPropertyDefinition("AdminActionConfiguration", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var customPropertyCollection = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(customPropertyCollection);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
			if (!GetPropertyDefinition("AdminActionConfiguration", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

		[AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so the strings are parsed each time relatedKeys is enumerated,
            // and an unparsable string throws there rather than on this line.
            IEnumerable<System.Guid> relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
            // The hook runs before the navigation name, permission and parent are checked, so it
            // also runs for requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

			var table = Repository.GetTable().Where(x => x.Id.Equals(key));

            // Matching is case-insensitive, so "ActionPermissions" and "actionpermissions" both
            // reach the first case.
            switch (navigationProperty.ToLowerInvariant())
            {
				case "actionpermissions":
					if (!GetPropertyDefinition("AdminActionConfiguration", "ActionPermissions").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}

                    // The collection is included so the Contains check and Add below work on the
                    // loaded links; SingleOrDefault gives null for an unknown key (404) and throws
                    // if more than one row matches.
                    var set = table.Include(x => x.ActionPermissions).SingleOrDefault();
                    if (set == null)
                    {
                        return this.NotFound();
                    }

                    var repositoryAdminActionPermissions = this.UnitOfWork.GetRepository<AdminActionPermission>();
                    // Only keys that match an existing AdminActionPermission are iterated, and
                    // already linked items are skipped. For keys {A, B} where A is already linked
                    // and B does not exist, nothing is added and the call still returns 204.
                    foreach (var relatedItem in repositoryAdminActionPermissions.GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!set.ActionPermissions.Contains(relatedItem))
                        {
                            set.ActionPermissions.Add(relatedItem);
                        }
                    }

                    break;
                case "customproperties":
					if (!GetPropertyDefinition("AdminActionConfiguration", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}

					var customPropertiesSet = table.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customPropertiesSet == null)
                    {
                        return this.NotFound();
                    }

                    var repositoryCustomProperties = this.UnitOfWork.GetRepository<CustomProperty>();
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

            // One save covers the whole change. PostCreateRef only runs once the save has
            // returned.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Keys that are not currently linked are ignored, and unparsable strings throw when
            // the key list is first enumerated in a case below.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
            var table = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
				case "actionpermissions":
					if (!GetPropertyDefinition("AdminActionConfiguration", "ActionPermissions").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}

                    var set = table.Include(x => x.ActionPermissions).SingleOrDefault();
                    if (set == null)
                    {
                        return this.NotFound();
                    }
                    
                    // The matches are copied with ToList first, because removing from the
                    // collection while the Where over it is still being enumerated would throw.
                    var adminActionPermissionsToRemove = set.ActionPermissions.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var adminActionPermissionToRemove in adminActionPermissionsToRemove)
                    {
                        set.ActionPermissions.Remove(adminActionPermissionToRemove);
                    }

                    break;
                case "customproperties":
					if (!GetPropertyDefinition("AdminActionConfiguration", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}

					var customPropertiesSet = table.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customPropertiesSet == null)
                    {
                        return this.NotFound();
                    }
                    
                    var customPropertiesToRemove = customPropertiesSet.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var customPropertyToRemove in customPropertiesToRemove)
                    {
                        customPropertiesSet.CustomProperties.Remove(customPropertyToRemove);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only after a case completes, so 403, 404 and 501 responses never save
            // partial changes.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
