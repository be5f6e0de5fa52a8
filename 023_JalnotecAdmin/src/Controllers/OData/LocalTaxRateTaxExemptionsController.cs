/*
 * Exposes LocalTaxRateTaxExemption entities over OData, adding a bulk delete route and reads and
 * link edits on their CustomProperties collection, while ODataBaseController supplies everything
 * else. Each custom-property action first asks GetPropertyDefinition about the CustomProperties
 * field and returns 403 when viewing or editing it is not allowed. CreateRef and DeleteRef load
 * the exemption with its CustomProperties, change that collection in memory, then persist through
 * UnitOfWork.Save. Only CreateRef wraps this in PreCreateRef and PostCreateRef, and PostCreateRef
 * is reached only after the save.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [AdminApiAuthorization(typeof(LocalTaxRateTaxExemption))]
    [ODataRoutePrefix("localtaxratetaxexemptions")]
    public class LocalTaxRateTaxExemptionsController : ODataBaseController<LocalTaxRateTaxExemption>
    {
        public LocalTaxRateTaxExemptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Binds ids from the query string rather than the body, and leaves both the deletion and
        /// its response to the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("LocalTaxRateTaxExemption", nameof(LocalTaxRateTaxExemption.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // When key matches no exemption the query yields nothing, so the caller gets 200 with
            // an empty set rather than 404.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("LocalTaxRateTaxExemption", nameof(LocalTaxRateTaxExemption.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering on both the exemption key and the property key means a property linked
            // only to a different exemption gives an empty SingleResult.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        #region Navigation Properties
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so each string is parsed only when relatedKeys is enumerated and
            // again on every enumeration; a malformed string throws FormatException at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // The hook runs before the navigation and permission checks, so it is reached even for
            // requests that then end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var localtaxratetaxexemption = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Only customproperties is handled, matched case-insensitively; any other name returns
            // 501 before anything is saved.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("LocalTaxRateTaxExemption", nameof(LocalTaxRateTaxExemption.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the current links so the Contains check below compares against
                // them; SingleOrDefault gives null for an unknown key.
                var localTaxRateTaxExemption = localtaxratetaxexemption.Include(x => x.CustomProperties).SingleOrDefault();

                if (localTaxRateTaxExemption == null)
                {
                    return this.NotFound();
                }

                // Keys with no matching CustomProperty drop out here and are ignored without
                // error.
                var customPropertiesAttachedEntities = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var customPropertiesAttachedEntity in customPropertiesAttachedEntities)
                {
                    // Skipping properties that are already linked keeps a repeated request from
                    // adding the same link twice.
                    if (!localTaxRateTaxExemption.CustomProperties.Contains(customPropertiesAttachedEntity))
                    {
                        localTaxRateTaxExemption.CustomProperties.Add(customPropertiesAttachedEntity);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var localtaxratetaxexemption = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("LocalTaxRateTaxExemption", nameof(LocalTaxRateTaxExemption.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var localTaxRateTaxExemption = localtaxratetaxexemption.Include(x => x.CustomProperties).SingleOrDefault();

                if (localTaxRateTaxExemption == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first because removing from the collection while
                // enumerating it would throw; keys that are not linked are ignored.
                foreach (var customPropertiesRelatedItem in localTaxRateTaxExemption.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    localTaxRateTaxExemption.CustomProperties.Remove(customPropertiesRelatedItem);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Unlike CreateRef, there are no pre or post hooks around this save.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
        #endregion
    }
}
