/*
 * Provides admin OData endpoints for ApplicationLog records: bulk delete, reading the
 * CustomProperties linked to a log, and adding or removing those links. Each CustomProperties
 * action first checks the view or edit permission for that property and returns 403 when it is
 * denied. Reads return an unexecuted query. Link changes load the log with its collection, change
 * it in memory and then call UnitOfWork.Save.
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

    [ODataRoutePrefix("applicationlogs")]
    [AdminApiAuthorization(typeof(ApplicationLog))]
    public class ApplicationLogsController : ODataBaseController<ApplicationLog>
    {
        /// <summary>
        /// The constructor only forwards the unit-of-work factory and the lazy definition provider
        /// to the base controller.
        /// </summary>
        public ApplicationLogsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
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
            // The permission is looked up per entity and property name, so this check covers only
            // CustomProperties on ApplicationLog.
            if (!this.GetPropertyDefinition(nameof(ApplicationLog), nameof(ApplicationLog.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SelectMany flattens the single matching log into its properties. A missing log and a
            // log without properties both produce an empty collection.
            var queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(ApplicationLog), nameof(ApplicationLog.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult wraps the query so the response holds one CustomProperty, or none when
            // either key fails to match.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // A null body makes Select throw ArgumentNullException here, while bad Guid strings
            // only fail later, when relatedKeys is enumerated.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var queryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // This is the only navigation property handled. Any other name, in any letter case,
            // gets 501 after the pre hook has already run.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition(nameof(ApplicationLog), nameof(ApplicationLog.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Loading the collection together with the log is needed so the membership test
                // below compares against the links already stored. A missing log gives 404.
                var entity = queryable.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // The loop adds only properties not yet linked, so posting the same keys again
                // changes nothing.
                foreach (var relatedObject in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!entity.CustomProperties.Contains(relatedObject))
                    {
                        entity.CustomProperties.Add(relatedObject);
                    }
                }
            }

            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // PostCreateRef receives the same lazily parsed keys, so the strings are parsed again
            // if the hook enumerates them.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// The entity, permission and missing-record handling matches CreateRef, but no hooks are
        /// called.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var queryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition(nameof(ApplicationLog), nameof(ApplicationLog.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = queryable.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // The filter runs on the loaded collection, not on the database, and ToList fixes
                // the set before any removal alters the collection.
                foreach (var relatedObject in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(relatedObject);
                }
            }

            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
