/*
 * Serves OData admin endpoints for UserProfileEmailList entities: bulk delete by id, reading the
 * custom properties attached to one list, and adding or removing links between a list and custom
 * properties. Each custom-property action first checks the CustomProperties property definition
 * for view or edit rights and returns 403 when it is denied. Link changes load the list with its
 * CustomProperties collection, change that collection in memory, then persist through
 * UnitOfWork.Save. Navigation properties other than customproperties return 501.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;
    using Jalnotec.Admin.ExpressionHelpers;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Admin.Results;
    using Jalnotec.Admin.RouteConfig.Routing;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using ODataRoutePrefixAttribute = Microsoft.AspNet.OData.Routing.ODataRoutePrefixAttribute;
    using Jalnotec.Admin.Attributes;

    [ODataRoutePrefix("userprofileemaillists")]
    [AdminApiAuthorization(typeof(UserProfileEmailList))]
    public class UserProfileEmailListsController : ODataBaseController<UserProfileEmailList>
    {
        public UserProfileEmailListsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Takes the ids from the query string and hands them to the base Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }
        #region CustomProperty

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("UserProfileEmailList", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering to the key before SelectMany limits the result to that list's properties;
            // an unknown key yields an empty collection rather than 404, and SecureEnableQuery
            // applies the query options to this queryable.
            var queryable = Repository.GetTable().Where(o => o.Id == key);
            var result = queryable.SelectMany(o => o.CustomProperties);
            return Ok(result);
        }

        [SecureEnableQuery, ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("UserProfileEmailList", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var queryable = Repository.GetTable().Where(o => o.Id == key);
            // SingleResult wraps a zero-or-one match, so an unknown list key or property key gives
            // an empty result instead of an error here.
            var result = SingleResult.Create(queryable.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
            return Ok(result);
        }
        #endregion

        #region Relationships

        [HttpPost]
        [HttpPut]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so the strings are parsed again each time relatedKeys is enumerated
            // (PreCreateRef, the Contains query, PostCreateRef); a malformed string throws
            // FormatException at the first enumeration.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Runs before the navigation-property and permission checks, so it is called even for
            // requests that end in 403, 404 or 501; PostCreateRef runs only after Save.
            PreCreateRef(key, navigationProperty, relatedKeys);
            var userProfileEmailListToCreate = Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!GetPropertyDefinition("UserProfileEmailList", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                // Keys that match no CustomProperty are dropped without error.
                var customProperties = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                var result = userProfileEmailListToCreate.Include(x => x.CustomProperties).SingleOrDefault();
                if (result == null)
                {
                    return NotFound();
                }

                foreach (var customProperty in customProperties)
                {
                    // Skips properties already linked, so re-posting the same keys adds no
                    // duplicate links.
                    if (!result.CustomProperties.Contains(customProperty))
                    {
                        result.CustomProperties.Add(customProperty);
                    }
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var userProfileEmailListToModify = Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!GetPropertyDefinition("UserProfileEmailList", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var result = userProfileEmailListToModify.Include(x => x.CustomProperties).SingleOrDefault();
                if (result == null)
                {
                    return NotFound();
                }

                // ToList takes a snapshot of the matches first, because removing from the
                // collection while enumerating it would throw; keys not currently linked are
                // ignored.
                foreach (var customProperty in result.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    result.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            // Commits the removals; unlike CreateRef, no post hook runs afterwards.
            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
        #endregion
    }
}
