/*
 * Serves budget calendars over OData with bulk delete, read access to each calendar's custom
 * properties, and linking or unlinking custom properties by key. Each custom-property action first
 * checks the property-level permission on BudgetCalendar.CustomProperties and answers 403 before
 * touching data when it is missing. The link actions parse the body keys, load the calendar with
 * its collection, change that collection in memory and commit with one UnitOfWork.Save; any other
 * navigation property gets 501.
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

    [ODataRoutePrefix("budgetcalendars")]
    [AdminApiAuthorization(typeof(BudgetCalendar))]
    public class BudgetCalendarsController : ODataBaseController<BudgetCalendar>
    {
        public BudgetCalendarsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Exposes the base Delete as HTTP DELETE on the "delete" segment, with ids taken from the
        /// query string so several calendars go in one call.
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
            if (!this.GetPropertyDefinition("BudgetCalendar", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key gives an empty collection rather than 404, since the filter and
            // SelectMany simply produce no rows.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(System.Guid key, System.Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("BudgetCalendar", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so a custom property linked only to another calendar yields an
            // empty single result.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy: each string is parsed only when relatedKeys is enumerated, again on
            // every enumeration, and a non-GUID string throws FormatException at that point.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // The hook runs before the navigation name and permission are checked, so it also sees
            // requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            IQueryable<BudgetCalendar> budgetCalendars = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("BudgetCalendar", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                BudgetCalendar budgetCalendar = budgetCalendars.Include(x => x.CustomProperties).SingleOrDefault();

                if (budgetCalendar == null)
                {
                    return this.NotFound();
                }

                // Keys matching no stored custom property are skipped, and the Contains check
                // stops a linked property being added twice; keys {A, B} with A linked and B
                // unknown add nothing, yet Save runs and 204 is returned.
                foreach (CustomProperty relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!budgetCalendar.CustomProperties.Contains(relatedEntity))
                    {
                        budgetCalendar.CustomProperties.Add(relatedEntity);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // Reached only after Save; the early 403, 404 and 501 returns skip it.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            IQueryable<BudgetCalendar> budgetCalendars = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("BudgetCalendar", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                BudgetCalendar budgetCalendar = budgetCalendars.Include(x => x.CustomProperties).SingleOrDefault();

                if (budgetCalendar == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, because removing from the collection while a
                // query over it is still enumerating would fail.
                foreach (CustomProperty relatedEntity in budgetCalendar.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    budgetCalendar.CustomProperties.Remove(relatedEntity);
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
