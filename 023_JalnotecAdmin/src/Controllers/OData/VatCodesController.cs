/*
 * Serves VatCode entities over OData under vatcodes, with bulk delete and two navigation
 * collections, CountryVatRates and CustomProperties. Each navigation has a collection read, a
 * single-item read, and a case in both CreateRef and DeleteRef. Every branch checks the matching
 * "VatCode" property definition before touching data: CanView for reads and CanEdit for link
 * changes. A link change loads the code with only the collection being edited, changes that
 * collection in memory and persists it with one UnitOfWork.Save, which is skipped on any 403, 404
 * or 501 return. Only CreateRef wraps the change in PreCreateRef and PostCreateRef.
 */
#pragma warning disable 1591

namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using System.Web.Http;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data.DynamicLinq;
    using Jalnotec.Data.Extensions;

	[AdminApiAuthorization(typeof(VatCode))]
    [ODataRoutePrefix("vatcodes")]
    public class VatCodesController : ODataBaseController<VatCode>
    {
		public VatCodesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
		
		/// <summary>
		/// Takes the ids from the query string and forwards them unchanged to the inherited Delete.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCountryVatRates([FromODataUri] System.Guid key)
		{
			// Each navigation has its own view permission, so a caller may be allowed to read
			// CountryVatRates but not CustomProperties.
			if (!this.GetPropertyDefinition("VatCode", "CountryVatRates").CanView)
            {
				return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

			// The query is returned without being executed. A key that matches no VatCode yields
			// an empty collection.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CountryVatRates);
            return this.Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/countryvatrates({countryvatrateKey})")]
		public IHttpActionResult GetCountryVatRate(System.Guid key, Guid countryvatrateKey)
		{
			if (!this.GetPropertyDefinition("VatCode", "CountryVatRates").CanView)
            {
				return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

			// The filter on both the parent key and the rate key yields zero or one element. A
			// rate that exists but belongs to another code is therefore not returned.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CountryVatRates.Where(p => p.Id == countryvatrateKey));
            return this.Ok(SingleResult.Create(result));
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
		{
			if (!this.GetPropertyDefinition("VatCode", "CustomProperties").CanView)
            {
				return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(System.Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("VatCode", "CustomProperties").CanView)
            {
				return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

			// This follows the same pattern as the rate lookup, with its own permission on
			// CustomProperties.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(result));
		}


		[AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred, so a malformed key string throws FormatException wherever
            // relatedKeys is first enumerated. The sequence is also re-parsed on each later
            // enumeration.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Called before the switch, so it runs even when the navigation name is unknown or the
            // edit permission is missing.
            PreCreateRef(key, navigationProperty, relatedKeys);

            // This is only a filtered query at this point. Each case runs it separately with its
            // own Include.
            var set = Repository.GetTable().Where(x => x.Id.Equals(key));

            // Comparison is case-insensitive. Any other name, including a valid property with no
            // case here, falls through to 501.
            switch (navigationProperty.ToLowerInvariant())
            {
				case "countryvatrates":
				{
					if (!this.GetPropertyDefinition("VatCode", "CountryVatRates").CanEdit)
                    {
						return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }
					
					// Only CountryVatRates is loaded here, which is enough for the Contains test
					// and the Add. SingleOrDefault expects the Id filter to match at most one
					// code.
					var entity = set.Include(x => x.CountryVatRates).SingleOrDefault();
					if (entity == null)
                    {
                        return this.NotFound();
                    }

					// Keys with no matching CountryVatRate row are ignored without error. Links
					// that already exist are skipped, so repeating the request adds nothing new.
					foreach (var item in UnitOfWork.GetRepository<CountryVatRate>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!entity.CountryVatRates.Contains(item))
                        {
                            entity.CountryVatRates.Add(item);
                        }
                    }
					break;
				}
					
				case "customproperties":
				{
					if (!this.GetPropertyDefinition("VatCode", "CustomProperties").CanEdit)
                    {
						return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }
					
					var entity = set.Include(x => x.CustomProperties).SingleOrDefault();
					if (entity == null)
                    {
                        return this.NotFound();
                    }

					// Example: keys X (already linked) and Y (not linked) add only Y, and Save
					// then persists just that one new link.
					foreach (var item in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!entity.CustomProperties.Contains(item))
                        {
                            entity.CustomProperties.Add(item);
                        }
                    }
					break;
				}
					
				// This returns before Save and before PostCreateRef, so an unrecognised navigation
				// changes nothing.
				default:
                    return StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            // A single save covers whichever case ran. All early returns skip it.
            UnitOfWork.Save();

            // Receives the same lazily parsed keys, so they are parsed again here.
            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }

		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Unlike CreateRef, this method calls no pre or post hook around the removal.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var set = Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
				case "countryvatrates":
				{
					if (!this.GetPropertyDefinition("VatCode", "CountryVatRates").CanEdit)
                    {
						return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }
					
					var entity = set.Include(x => x.CountryVatRates).SingleOrDefault();
					if (entity == null)
                    {
                        return this.NotFound();
                    }

					// ToList takes a snapshot of the matches before Remove modifies the
					// collection. Without it, the enumeration would be invalidated mid-loop.
					foreach (var item in entity.CountryVatRates.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						entity.CountryVatRates.Remove(item);
                    }
					break;
				}
					
				case "customproperties":
				{
					if (!this.GetPropertyDefinition("VatCode", "CustomProperties").CanEdit)
                    {
						return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
                    }
					
					var entity = set.Include(x => x.CustomProperties).SingleOrDefault();
					if (entity == null)
                    {
                        return this.NotFound();
                    }

					// Only links the code currently has can be removed. Keys for properties that
					// are not linked are skipped, and the request still ends in 204.
					foreach (var item in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						entity.CustomProperties.Remove(item);
                    }
					break;
				}
					
				// An unknown navigation name returns 501 without saving.
				default:
                    return StatusCode(System.Net.HttpStatusCode.NotImplemented);
            }

            // This persists all removals in one save. It is reached only after a successful case.
            UnitOfWork.Save();
            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }
	}
}
#pragma warning restore 1591
