/*
 * Exposes CustomerProductVisibilityException records through an OData admin API. On top of the
 * base controller it adds a bulk delete route, reads of each record's CustomProperties, and adding
 * or removing links to them. Each CustomProperties action first checks the property definition and
 * answers 403 if view or edit is denied. Link changes load the record with its collection, change
 * it in memory, then persist with one unit-of-work Save. Any other navigation property gets 501.
 */
namespace Jalnotec.Admin.Controllers.OData
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Net;
  using System.Web.Http;

  using Jalnotec.Admin.Attributes;
  using Jalnotec.Admin.Extensions;
  using Jalnotec.Admin.ODataExtensions;
  using Jalnotec.Core.ApplicationDictionary;
  using Jalnotec.Core.Context.Api;
  using Jalnotec.Core.EntityModels.EntityRelationships;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Extensions;

  using Microsoft.AspNet.OData;
  using Microsoft.AspNet.OData.Routing;

  [ODataRoutePrefix("customerproductvisibilityexceptions")]
  [AdminApiAuthorization(typeof(CustomerProductVisibilityException))]
  public class CustomerProductVisibilityExceptionsController : ODataBaseController<CustomerProductVisibilityException>
  {
    public CustomerProductVisibilityExceptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
      : base(unitOfWorkFactory, entityDefinitionProvider)
    {
    }

    [HttpDelete]
    [ODataRoute("delete")]
    public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
    {
      // Passes the ids taken from the query string to the inherited Delete.
      return this.Delete(ids);
    }

    [SecureEnableQuery]
    public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
    {
      if (!GetPropertyDefinition("CustomerProductVisibilityException", "CustomProperties").CanView)
      {
        return this.StatusCode(HttpStatusCode.Forbidden);
      }

      // SelectMany flattens the collection of the matching record, so an unknown key gives an
      // empty result with 200 rather than 404.
      var customproperties = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

      return this.Ok(customproperties);
    }

    [SecureEnableQuery]
    [ODataRoute("({key})/customproperties({custompropertyKey})")]
    public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
    {
      if (!GetPropertyDefinition("CustomerProductVisibilityException", "CustomProperties").CanView)
      {
        return this.StatusCode(HttpStatusCode.Forbidden);
      }

      // Narrows to one property of one record and wraps it in SingleResult, so OData query options
      // still apply to a single entity.
      return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
    }

    [AcceptVerbs("POST", "PUT")]
    public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
    {
      // Select is lazy: Guid.Parse runs each time relatedKeys is enumerated, and a malformed
      // string throws FormatException at that point.
      var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

      // The hook runs before the navigation property, permission or record existence is checked.
      this.PreCreateRef(key, navigationProperty, relatedKeys);

      var model = this.Repository.GetTable().Where(x => x.Id.Equals(key));

      if (navigationProperty.ToLowerInvariant() == "customproperties")
      {
        if (!GetPropertyDefinition("CustomerProductVisibilityException", "CustomProperties").CanEdit)
        {
          return this.StatusCode(HttpStatusCode.Forbidden);
        }

        var entity = model.Include(x => x.CustomProperties).SingleOrDefault();
        if (entity == null)
        {
          return this.NotFound();
        }

        // Keys matching no CustomProperty are skipped without error.
        var relatedItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
        foreach (var relatedItem in relatedItems)
        {
          // Prevents duplicate links when a key is already attached or repeated in the body.
          if (!entity.CustomProperties.Contains(relatedItem))
          {
            entity.CustomProperties.Add(relatedItem);
          }
        }
      }
      else
      {
        return this.StatusCode(HttpStatusCode.NotImplemented);
      }

      // Only the customproperties branch reaches Save, because every other path has already
      // returned.
      this.UnitOfWork.Save();

      // The post hook runs only after a successful save.
      this.PostCreateRef(key, navigationProperty, relatedKeys);

      return this.StatusCode(HttpStatusCode.NoContent);
    }

    public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
    {
      var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

      var model = this.Repository.GetTable().Where(x => x.Id.Equals(key));

      if (navigationProperty.ToLowerInvariant() == "customproperties")
      {
        if (!GetPropertyDefinition("CustomerProductVisibilityException", "CustomProperties").CanEdit)
        {
          return this.StatusCode(HttpStatusCode.Forbidden);
        }

        var entity = model.Include(x => x.CustomProperties).SingleOrDefault();
        if (entity == null)
        {
          return this.NotFound();
        }

        // ToList copies the matches first, so removing items does not change the collection while
        // it is being enumerated; keys that are not linked are ignored.
        var childItems = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
        foreach (var childItem in childItems)
        {
          entity.CustomProperties.Remove(childItem);
        }
      }
      else
      {
        return this.StatusCode(HttpStatusCode.NotImplemented);
      }

      // DeleteRef, unlike CreateRef, calls no pre or post hooks around this save.
      this.UnitOfWork.Save();

      return this.StatusCode(HttpStatusCode.NoContent);
    }
  }
}
