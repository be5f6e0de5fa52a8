/*
 * Serves carrier packages over OData through the archivable base controller, adding bulk archive
 * and delete routes plus read and link access to each package's custom properties. Reads need
 * CanView and link changes need CanEdit on CarrierPackage.CustomProperties, with 403 returned
 * before any query when the permission is absent. CreateRef and DeleteRef turn the body strings
 * into GUIDs, fetch the package with its custom properties, add or remove entries and commit once
 * through UnitOfWork.Save. Only the customproperties navigation is handled; others get 501.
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

    [ODataRoutePrefix("carrierpackages")]
    [AdminApiAuthorization(typeof(CarrierPackage))]
    public class CarrierPackagesController : ODataArchivableController<CarrierPackage>
    {
        public CarrierPackagesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Maps HTTP DELETE on "archive" to the base Archive, passing the query-string ids and an
        /// empty parameter set.
        /// </summary>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri]System.Guid[] ids)
        {
            return this.Archive(ids, new ODataActionParameters());
        }

        /// <summary>
        /// HTTP DELETE on "delete" forwards the query-string ids straight to the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]System.Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            if (!this.GetPropertyDefinition("CarrierPackage", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // When no package has this key the query is just empty, giving 200 with no items
            // rather than 404.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(System.Guid key, System.Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("CarrierPackage", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The inner filter on custompropertyKey means a property linked only to another
            // package is not returned through this one.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred: Guid.Parse runs whenever relatedKeys is enumerated, and a
            // non-GUID string throws FormatException then, not here.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Called ahead of every check below, so it also runs for requests that end in 403, 404
            // or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            IQueryable<CarrierPackage> carrierPackages = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing makes the match case-insensitive, so "CustomProperties" is accepted
            // too.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("CarrierPackage", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // SingleOrDefault yields null for a missing key, answered with 404.
                CarrierPackage carrierPackage = carrierPackages.Include(x => x.CustomProperties).SingleOrDefault();

                if (carrierPackage == null)
                {
                    return this.NotFound();
                }

                // Ids with no stored custom property are ignored and already linked ones are not
                // added again; keys {X, Y} with X linked and Y unknown leave the collection
                // unchanged while still saving and answering 204.
                foreach (CustomProperty relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!carrierPackage.CustomProperties.Contains(relatedEntity))
                    {
                        carrierPackage.CustomProperties.Add(relatedEntity);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // Every early return skips this, so it fires only once the links are saved.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            IQueryable<CarrierPackage> carrierPackages = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("CarrierPackage", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                CarrierPackage carrierPackage = carrierPackages.Include(x => x.CustomProperties).SingleOrDefault();

                if (carrierPackage == null)
                {
                    return this.NotFound();
                }

                // Matches are materialised before removal so the collection is not modified during
                // enumeration; keys not linked to the package are simply left alone.
                foreach (CustomProperty relatedEntity in carrierPackage.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    carrierPackage.CustomProperties.Remove(relatedEntity);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Saves even when nothing was removed, then answers 204.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
