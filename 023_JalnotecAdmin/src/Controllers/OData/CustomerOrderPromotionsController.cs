/*
 * Provides OData endpoints for CustomerOrderPromotion records: bulk deletion, reads of an entity's
 * CustomProperties, and linking or unlinking CustomProperty records. Each CustomProperties action
 * checks the CustomerOrderPromotion/CustomProperties property definition first, requiring CanView
 * to read and CanEdit to change links, and returns 403 when it is not granted. Link changes work
 * on the entity loaded with its CustomProperties collection and are persisted by one
 * UnitOfWork.Save. In CreateRef, PreCreateRef is called before any check and PostCreateRef only
 * after saving.
 */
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

namespace Jalnotec.Admin.Controllers.OData
{
    /// <summary>
    /// The data controller which handles the REST API requests for the CustomerOrderPromotion entity.
    /// </summary>
    [ODataRoutePrefix("customerorderpromotions")]
    [AdminApiAuthorization(typeof(CustomerOrderPromotion))]
    public class CustomerOrderPromotionsController : ODataBaseController<CustomerOrderPromotion>
    {
        /// <summary>
        /// Dependencies are forwarded to the base controller, which supplies the data access and
        /// property-definition lookups the actions rely on.
        /// </summary>
        public CustomerOrderPromotionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Deletes the entities.
        /// </summary>
        /// <returns>Returns the status as result.</returns>
        /// <param name="ids">Comma separated guids(ids) e.g. "03B7285F-C3FA-4BC3-9E78-91A59F7CD8D9, 4314E152-AD06-46sC-39RT-92B59F8CF8D5" </param>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // The whole id array goes to the inherited Delete, so several promotions can be
            // removed in one request.
            return this.Delete(ids);
        }
        
        /// <summary>
        /// GET customerorderpromotions(guid'{id}')/customproperties
        /// Gets the CustomProperties object for the entity
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            // Permission depends on this exact entity and property name pair matching the
            // CustomerOrderPromotion definition.
            var propertyDefinition = this.GetPropertyDefinition("CustomerOrderPromotion", "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Returning the query unexecuted leaves room for query options; an unknown key results
            // in an empty sequence rather than NotFound.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        /// <summary>
        /// GET customerorderpromotions({key})/customproperties({custompropertyKey})
        /// Gets the CustomProperty object for the entity.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var propertyDefinition = this.GetPropertyDefinition("CustomerOrderPromotion", "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Only the property whose id equals custompropertyKey survives the inner filter, so
            // the query yields zero or one element.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            // SingleResult makes OData treat the response as a single entity rather than a list.
            return this.Ok(SingleResult.Create(result));
        }

        /// <summary>
        /// Creates a link between this entity and the provided entities.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            // Because Select is lazy, each enumeration of relatedKeys parses the strings again,
            // and a malformed GUID raises FormatException at that point.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs ahead of all checks, so the hook is invoked even when the request is later
            // rejected or unsupported.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // The comparison ignores case; any navigation name other than CustomProperties falls
            // through to 501.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                var propertyDefinition = this.GetPropertyDefinition("CustomerOrderPromotion", "CustomProperties");
                if (!propertyDefinition.CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Loading the existing links lets the Contains test below spot duplicates; a
                // missing promotion comes back as null.
                var customerOrderPromotion = query.Include(x => x.CustomProperties).SingleOrDefault();

                if (customerOrderPromotion == null)
                {
                    return this.NotFound();
                }

                // Only ids matching stored CustomProperty rows are returned, so unknown ids in the
                // body are dropped quietly.
                foreach (var relatedCustomProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // Already-linked properties are skipped, which keeps repeated requests from
                    // creating duplicate links.
                    if (!customerOrderPromotion.CustomProperties.Contains(relatedCustomProperty))
                    {
                        customerOrderPromotion.CustomProperties.Add(relatedCustomProperty);
                    }
                }
            }
            else
            {
                // Leaving here means neither Save nor PostCreateRef runs.
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Saving once commits every added link together; the post-hook is reached only after
            // that.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks the given properties with the same checks as CreateRef; no pre or post hook is
        /// called here.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                var propertyDefinition = this.GetPropertyDefinition("CustomerOrderPromotion", "CustomProperties");
                if (!propertyDefinition.CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var customerOrderPromotion = query.Include(x => x.CustomProperties).SingleOrDefault();

                if (customerOrderPromotion == null)
                {
                    return this.NotFound();
                }

                // The matches are copied with ToList so that removing them does not alter the
                // collection being enumerated; ids that are not linked are ignored.
                foreach (var relatedCustomProperty in customerOrderPromotion.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    customerOrderPromotion.CustomProperties.Remove(relatedCustomProperty);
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
