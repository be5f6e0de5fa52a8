/*
 * Exposes CategoryTaxExemption records over OData and maintains their many-to-many links to
 * CustomProperty rows. Reading linked properties needs the CustomProperties property definition to
 * allow viewing, and adding or removing links needs it to allow editing; a failed check returns
 * 403. CreateRef and DeleteRef load the owner with its CustomProperties included, change that
 * collection in memory, and then persist through UnitOfWork.Save. A navigation name other than
 * customproperties gets 501, and bulk deletion by id list goes to the base controller.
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
    [ODataRoutePrefix("categorytaxexemptions")]
    [AdminApiAuthorization(typeof(CategoryTaxExemption))]
    public class CategoryTaxExemptionsController : ODataBaseController<CategoryTaxExemption>
    {
        public CategoryTaxExemptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Binds ids from repeated query-string values and passes the whole array to the base
        /// Delete, whose result is returned as is.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        #region CustomProperties
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(CategoryTaxExemption), "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // Returned as an unexecuted IQueryable; an unknown key matches no parent, so
            // SelectMany yields an empty collection rather than 404.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(CategoryTaxExemption), "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // The parent filter and the inner Where must both match, and SingleResult wraps the
            // query so the response is serialized as one entity rather than a collection.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(result));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so no string is parsed here; Guid.Parse runs whenever
            // relatedKeys is enumerated, and a malformed string throws FormatException at that
            // point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var oDataEntitySet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The name is compared lower-cased, so CustomProperties and customproperties reach the
            // same case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var propertyDefinition = this.GetPropertyDefinition(nameof(CategoryTaxExemption), "CustomProperties");
                        if (!propertyDefinition.CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }
                        // Include loads the existing links with the parent so the Contains check
                        // below sees them; SingleOrDefault gives null when no row has the key.
                        var entity = oDataEntitySet.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }
                        // Only keys matching an existing CustomProperty row are linked; unmatched
                        // keys are dropped without error, and a key sent twice still matches its
                        // row once.
                        foreach (var relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            // Adds only properties the loaded collection does not already contain.
                            if (!entity.CustomProperties.Contains(relatedEntity))
                            {
                                entity.CustomProperties.Add(relatedEntity);
                            }
                        }

                        break;
                    }

                default:
                    {
                        return this.StatusCode(HttpStatusCode.NotImplemented);
                    }
            }

            // Nothing reaches the store before this; PostCreateRef runs after the save, so it is
            // skipped when saving throws.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var oDataEntitySet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var propertyDefinition = this.GetPropertyDefinition(nameof(CategoryTaxExemption), "CustomProperties");
                        if (!propertyDefinition.CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }
                        var entity = oDataEntitySet.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }
                        // ToList copies the matches first, because removing from CustomProperties
                        // while enumerating it would throw InvalidOperationException; keys not
                        // currently linked are ignored.
                        foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        {
                            entity.CustomProperties.Remove(relatedEntity);
                        }

                        break;
                    }

                default:
                    {
                        return this.StatusCode(HttpStatusCode.NotImplemented);
                    }
            }

            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        #endregion
    }
}
