/*
 * Serves the admin OData endpoints for product kit sections: bulk delete, reading a section's
 * options and custom properties, and linking or unlinking either collection by key. Every read or
 * link change first checks the property definition for ProductKitSection plus the navigation
 * property, and returns 403 when viewing or editing is not allowed. CreateRef and DeleteRef pick a
 * branch by the lower-cased navigation property name, load the section with that collection and
 * change it in memory, then commit with UnitOfWork.Save. Unknown names return 501.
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
    [ODataRoutePrefix("productkitsections")]
    [AdminApiAuthorization(typeof(ProductKitSection))]
    public class ProductKitSectionsController : ODataBaseController<ProductKitSection>
    {
        public ProductKitSectionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Deletes every section whose id appears in the query string through the base Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }

        /// <summary>
        /// Returns the section's options as a query; a key that matches no section gives an empty
        /// set instead of an error.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetProductKitSectionOptions([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("ProductKitSection", "ProductKitSectionOptions").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            var entities = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ProductKitSectionOptions);
            return Ok(entities);
        }

        /// <summary>
        /// Returns an option only if it belongs to the given section; SingleResult wraps the
        /// zero-or-one result.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/productkitsectionoptions({productkitsectionoptionKey})")]
        public IHttpActionResult GetProductKitSectionOption(Guid key, Guid productkitsectionoptionKey)
        {
            if (!GetPropertyDefinition("ProductKitSection", "ProductKitSectionOptions").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ProductKitSectionOptions.Where(p => p.Id == productkitsectionoptionKey))));
        }

        /// <summary>
        /// Same shape as GetProductKitSectionOptions, but guarded by the CustomProperties view
        /// permission.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("ProductKitSection", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            var entities = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(entities);
        }

        /// <summary>
        /// Finds a custom property only under the given section, so a property id from another
        /// section yields no item.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("ProductKitSection", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Links existing options or custom properties to a section. The ids arrive as strings and
        /// are parsed lazily, so a malformed one throws a FormatException when relatedKeys is first
        /// enumerated. Ids with no matching row are skipped.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // PreCreateRef runs before the permission check and the branch selection, so it is
            // called even when the request later ends with 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);
            var entitySet = Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                // Adds each requested option that the section does not already hold; for example,
                // posting ids A and B when A is already linked adds only B.
                case "productkitsectionoptions":
                    if (!GetPropertyDefinition("ProductKitSection", "ProductKitSectionOptions").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    // Include loads the existing options so the Contains check sees them; a key
                    // with no section returns 404 before any change.
                    var productKitSectionOptions = entitySet.Include(x => x.ProductKitSectionOptions).SingleOrDefault();
                    if (productKitSectionOptions == null)
                    {
                        return NotFound();
                    }

                    foreach (var x in UnitOfWork.GetRepository<ProductKitSectionOption>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!(productKitSectionOptions.ProductKitSectionOptions.Contains(x)))
                        {
                            productKitSectionOptions.ProductKitSectionOptions.Add(x);
                        }
                    }
                    break;

                // Follows the same pattern as the options branch, but uses the CustomProperty
                // repository and the CustomProperties edit permission.
                case "customproperties":
                    if (!GetPropertyDefinition("ProductKitSection", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    var customProperties = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customProperties == null)
                    {
                        return NotFound();
                    }

                    foreach (var x in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!(customProperties.CustomProperties.Contains(x)))
                        {
                            customProperties.CustomProperties.Add(x);
                        }
                    }
                    break;

                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // A single Save commits whichever branch ran, and PostCreateRef follows it so the hook
            // sees the saved links.
            UnitOfWork.Save();

            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Removes the given ids from the chosen collection of the section; ids that are not linked
        /// are ignored, and only collection membership is changed here.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entitySet = Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing lets callers send the navigation property in any letter case; names
            // other than the two handled ones return 501.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "productkitsectionoptions":
                    if (!GetPropertyDefinition("ProductKitSection", "ProductKitSectionOptions").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    var productKitSectionOptions = entitySet.Include(x => x.ProductKitSectionOptions).SingleOrDefault();
                    if (productKitSectionOptions == null)
                    {
                        return NotFound();
                    }

                    // ToList materialises the matches first, so Remove does not alter the
                    // collection that is being iterated.
                    foreach (var item in productKitSectionOptions.ProductKitSectionOptions.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        productKitSectionOptions.ProductKitSectionOptions.Remove(item);
                    }
                    break;

                case "customproperties":
                    if (!GetPropertyDefinition("ProductKitSection", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    var customProperties = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customProperties == null)
                    {
                        return NotFound();
                    }

                    // Again copied with ToList before removal, for the same reason as in the
                    // options branch.
                    foreach (var item in customProperties.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        customProperties.CustomProperties.Remove(item);
                    }
                    break;

                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // Nothing is written until this Save, so a 403, 404 or 501 return leaves the section
            // unchanged.
            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
