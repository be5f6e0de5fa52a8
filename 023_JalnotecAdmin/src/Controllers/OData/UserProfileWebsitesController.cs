/*
 * Serves UserProfileWebsite records through the admin OData API and manages their links to
 * CustomProperty entities. Reads require CanView on the CustomProperties property definition, and
 * link changes require CanEdit; each answers 403 otherwise. CreateRef and DeleteRef change the
 * collection on the record loaded through the unit of work and persist it with one Save. Only
 * CreateRef wraps this in PreCreateRef and PostCreateRef calls.
 */
namespace Jalnotec.Admin.Controllers.OData
{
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

    [ODataRoutePrefix("userprofilewebsites")]
    [AdminApiAuthorization(typeof(UserProfileWebsite))]
    public class UserProfileWebsitesController : ODataBaseController<UserProfileWebsite>
    {
        public UserProfileWebsitesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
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
            var definition = this.GetPropertyDefinition("UserProfileWebsite", "CustomProperties");
            if (!definition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key matches no row, so the result is an empty collection rather than a
            // 404.
            var customProperties = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(customProperties);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var definition = this.GetPropertyDefinition("UserProfileWebsite", "CustomProperties");
            if (!definition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The inner Where narrows the query to zero or one row, which SingleResult.Create
            // wraps as a single entity.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy: the strings are parsed each time relatedKeys is enumerated, and a
            // malformed one throws FormatException only then.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // This is called before the name, CanEdit and existence checks, so it runs even when
            // the request ends in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var collection = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Invariant lowercasing makes the name match case-insensitively; any other name
            // returns 501 without saving.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    var definition = this.GetPropertyDefinition("UserProfileWebsite", "CustomProperties");
                    if (!definition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loading the collection lets the Contains check below see existing links; an
                    // unknown key gives null and a 404.
                    var entity = collection.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    var customPropertyLookup = this.UnitOfWork.GetRepository<CustomProperty>();
                    // Unmatched keys are skipped. With three keys, one already linked and one
                    // unknown, a single link is added and the answer is still 204.
                    var customPropertys = customPropertyLookup.GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var customProperty in customPropertys)
                    {
                        if (!entity.CustomProperties.Contains(customProperty))
                        {
                            entity.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            // This is reached only after Save returns, unlike PreCreateRef.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var collection = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    var definition = this.GetPropertyDefinition("UserProfileWebsite", "CustomProperties");
                    if (!definition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = collection.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first, because removing from the collection while
                    // enumerating a query over it would throw; unlinked ids are ignored.
                    var customProperties = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var customProperty in customProperties)
                    {
                        entity.CustomProperties.Remove(customProperty);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // The answer is 204 even when nothing was removed; no Pre or Post hook runs on this
            // path.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
