/*
 * Serves OData endpoints for CustomerOrderGiftCard records: a bulk delete route, reads of one
 * entity's CustomProperties collection, and creating or removing links in that collection. Reads
 * require CanView and link changes require CanEdit on the CustomerOrderGiftCard/CustomProperties
 * property definition, otherwise the response is 403. For link changes the entity is loaded with
 * its CustomProperties, the collection is changed in memory, and a single UnitOfWork.Save writes
 * the result. PreCreateRef runs before any check in CreateRef, and PostCreateRef runs only after
 * the save.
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
    /// The data controller which handles the REST API requests for the CustomerOrderGiftCard entity.
    /// </summary>
    [ODataRoutePrefix("customerordergiftcards")]
    [AdminApiAuthorization(typeof(CustomerOrderGiftCard))]
    public class CustomerOrderGiftCardsController : ODataBaseController<CustomerOrderGiftCard>
    {
        /// <summary>
        /// The unit-of-work factory and lazy definition provider are handed to the base controller,
        /// which exposes the Repository, UnitOfWork and GetPropertyDefinition used here.
        /// </summary>
        public CustomerOrderGiftCardsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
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
            // Passes every bound id to the inherited Delete in one call.
            return this.Delete(ids);
        }
        
        /// <summary>
        /// GET customerordergiftcards(guid'{id}')/customproperties
        /// Gets the CustomProperties object for the entity
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            // The entity and property names must match the registered definition for
            // CustomerOrderGiftCard, since permission comes from this lookup.
            var propertyDefinition = this.GetPropertyDefinition("CustomerOrderGiftCard", "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Left as an unexecuted query so query options can still be applied; a key with no
            // match yields an empty sequence, not NotFound.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        /// <summary>
        /// GET customerordergiftcards({key})/customproperties({custompropertyKey})
        /// Gets the CustomProperty object for the entity.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var propertyDefinition = this.GetPropertyDefinition("CustomerOrderGiftCard", "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering inside SelectMany restricts the result to the one property with the given
            // id, leaving zero or one element.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            // Wrapping in SingleResult tells OData to serialize a single entity instead of a
            // collection.
            return this.Ok(SingleResult.Create(result));
        }

        /// <summary>
        /// Creates a link between this entity and the provided entities.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred, so an invalid GUID string throws FormatException when
            // relatedKeys is first enumerated, and the strings are parsed again on each
            // enumeration.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Called before any validation, so the hook fires even for requests that later return
            // 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Only the CustomProperties navigation is supported, compared without regard to case.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                var propertyDefinition = this.GetPropertyDefinition("CustomerOrderGiftCard", "CustomProperties");
                if (!propertyDefinition.CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // The Include makes existing links visible to the Contains test below; null means
                // no gift card has this key.
                var customerOrderGiftCard = query.Include(x => x.CustomProperties).SingleOrDefault();

                if (customerOrderGiftCard == null)
                {
                    return this.NotFound();
                }

                // Ids with no stored CustomProperty simply produce no row and are skipped.
                foreach (var relatedCustomProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // Adds only properties not yet linked, so sending the same ids twice leaves a
                    // single link.
                    if (!customerOrderGiftCard.CustomProperties.Contains(relatedCustomProperty))
                    {
                        customerOrderGiftCard.CustomProperties.Add(relatedCustomProperty);
                    }
                }
            }
            else
            {
                // Nothing is saved and PostCreateRef is not called for any other navigation name.
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // All new links are committed in one save before the post-hook is notified.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Counterpart of CreateRef that unlinks properties; it has the same permission and
        /// existence checks but no hooks.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                var propertyDefinition = this.GetPropertyDefinition("CustomerOrderGiftCard", "CustomProperties");
                if (!propertyDefinition.CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var customerOrderGiftCard = query.Include(x => x.CustomProperties).SingleOrDefault();

                if (customerOrderGiftCard == null)
                {
                    return this.NotFound();
                }

                // Materializing with ToList lets the loop remove items without modifying the
                // collection it is enumerating; ids not currently linked are ignored.
                foreach (var relatedCustomProperty in customerOrderGiftCard.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    customerOrderGiftCard.CustomProperties.Remove(relatedCustomProperty);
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
