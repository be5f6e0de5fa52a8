/*
 * Serves MessageAudit entities through OData, adding a query-string bulk delete plus reading,
 * linking and unlinking of each audit's CustomProperties, while ODataBaseController supplies the
 * rest. Permission for the CustomProperties field is looked up per request: reads need CanView and
 * link changes need CanEdit, otherwise the response is 403. Link changes load the audit together
 * with its current properties, edit that collection and call UnitOfWork.Save once. Linking is
 * bracketed by PreCreateRef before and PostCreateRef after the save, while unlinking has no hooks.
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

    [AdminApiAuthorization(typeof(MessageAudit))]
    [ODataRoutePrefix("messageaudits")]
    public class MessageAuditsController : ODataBaseController<MessageAudit>
    {
        public MessageAuditsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Route binding takes ids from the URI, then the base Delete performs the removal and
        /// builds the result.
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
            if (!this.GetPropertyDefinition("MessageAudit", nameof(MessageAudit.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown audit key yields an empty collection with 200, not 404.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("MessageAudit", nameof(MessageAudit.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Because both keys filter the query, a property that belongs to another audit is not
            // returned.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        #region Navigation Properties
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is lazy, so a bad string throws FormatException only when relatedKeys is
            // first enumerated, and every enumeration parses again.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Because this runs first, the hook sees requests that are later rejected with 403,
            // 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var messageaudit = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // The comparison lowercases the name, so any casing of customproperties is accepted;
            // other names get 501 and nothing is saved.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("MessageAudit", nameof(MessageAudit.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Loading CustomProperties together with the audit is what lets the duplicate
                // check compare against existing links; null here means no audit has that key.
                var messageAudit = messageaudit.Include(x => x.CustomProperties).SingleOrDefault();

                if (messageAudit == null)
                {
                    return this.NotFound();
                }

                // Ids with no CustomProperty row simply produce no match.
                var customPropertiesAttachedEntities = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var customPropertiesAttachedEntity in customPropertiesAttachedEntities)
                {
                    // Already linked properties are left alone, so sending the same keys twice
                    // changes nothing.
                    if (!messageAudit.CustomProperties.Contains(customPropertiesAttachedEntity))
                    {
                        messageAudit.CustomProperties.Add(customPropertiesAttachedEntity);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // Reached only after a successful save.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var messageaudit = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("MessageAudit", nameof(MessageAudit.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var messageAudit = messageaudit.Include(x => x.CustomProperties).SingleOrDefault();

                if (messageAudit == null)
                {
                    return this.NotFound();
                }

                // The matches are copied to a list before removal, since removing from a
                // collection during its own enumeration throws; ids that are not linked have no
                // effect.
                foreach (var customPropertiesRelatedItem in messageAudit.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    messageAudit.CustomProperties.Remove(customPropertiesRelatedItem);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // One save commits all removals, and no hook runs around it.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
        #endregion
    }
}
