/*
 * Serves OData actions for WebsiteAllowedCustomer records under the websiteallowedcustomers
 * prefix. Most of its behaviour comes from ODataBaseController, including Repository, UnitOfWork,
 * Delete, PreCreateRef and PostCreateRef. Its own actions read, add and remove links between a
 * WebsiteAllowedCustomer and CustomProperty rows. Each of these actions checks the
 * CustomProperties definition for view or edit rights, and the writes persist through
 * UnitOfWork.Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Net;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Newtonsoft.Json;

namespace Jalnotec.Admin.Controllers.OData
{
	using Jalnotec.Admin.Extensions;
	using Jalnotec.Admin.Helpers;
	using Jalnotec.Core.ApplicationDictionary;
	
	[ODataRoutePrefix("websiteallowedcustomers")]
	[AdminApiAuthorization(typeof(WebsiteAllowedCustomer))]
	public class WebsiteAllowedCustomersController : ODataBaseController<WebsiteAllowedCustomer>
	{
		/// <summary>
		/// Both dependencies go straight to the base controller; this class keeps no state of its
		/// own.
		/// </summary>
		public WebsiteAllowedCustomersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Use this method to soft delete a list of WebsiteAllowedCustomers by Ids
		/// use [FromBody]IEnumerable&lt;System.Guid&gt; ids as the parameter if the soft deletions are part of a batch call 
		/// </summary>
		/// <param name="ids">The ids of the WebsiteAllowedCustomers</param>
		[HttpDelete]
		[ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
		{
		    // The ids go unchanged to the inherited Delete, so all deletion rules live in the base
		    // class.
		    return this.Delete(ids);
        }
    
		/// <summary>
		/// Gets the CustomProperties for a WebsiteAllowedCustomer
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
		    var propertyDefinition = this.GetPropertyDefinition("WebsiteAllowedCustomer", "CustomProperties");
		    if (!propertyDefinition.CanView)
		    {
		        return this.StatusCode(HttpStatusCode.Forbidden);
		    }

			var item = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(item);
		}

		/// <summary>
		/// Gets a CustomProperties by key for a WebsiteAllowedCustomer
		/// </summary>
		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
		    var propertyDefinition = this.GetPropertyDefinition("WebsiteAllowedCustomer", "CustomProperties");
		    if (!propertyDefinition.CanView)
		    {
		        return this.StatusCode(HttpStatusCode.Forbidden);
		    }

		    // Both keys are filtered inside one query. The result is empty when the
		    // WebsiteAllowedCustomer does not exist, or when the property exists but is not linked
		    // to this record.
		    return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}
		
		[AcceptVerbs("POST","PUT")]
		public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
		    var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // PreCreateRef runs before the navigation name and permission checks, so it is also
            // called for requests that end in 501 or 403.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
			var item = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant().Equals("customproperties"))
			{
			    var propertyDefinition = this.GetPropertyDefinition("WebsiteAllowedCustomer", "CustomProperties");
			    if (!propertyDefinition.CanEdit)
			    {
			        return this.StatusCode(HttpStatusCode.Forbidden);
			    }

			    // SingleOrDefault yields null when no row has the key, which is handled below as
			    // 404, and throws if more than one row does.
			    var itemToUpdate = item.Include(x => x.CustomProperties).SingleOrDefault();
                if (itemToUpdate == null)
                {
                    return this.NotFound();
                }
				// Keys matching no CustomProperty are skipped without error, and a key repeated in
				// the body still matches its row only once.
				var related = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach (var t in related)
				{
                    if (!itemToUpdate.CustomProperties.Contains(t))
                    {
                        itemToUpdate.CustomProperties.Add(t);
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

        public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{			
            // Unlike CreateRef, removal calls no Pre or Post hook; only the permission and
            // existence checks guard it.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var item = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant().Equals("customproperties"))
			{
			    var propertyDefinition = this.GetPropertyDefinition("WebsiteAllowedCustomer", "CustomProperties");
			    if (!propertyDefinition.CanEdit)
			    {
			        return this.StatusCode(HttpStatusCode.Forbidden);
			    }

			    var itemToUpdate = item.Include(x => x.CustomProperties).SingleOrDefault();
                if (itemToUpdate == null)
                {
                    return this.NotFound();
                }
				// The matches are copied into a list first so that removing them does not alter
				// the collection while it is still being enumerated.
				var related = itemToUpdate.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
				foreach (var t in related)
				{
					itemToUpdate.CustomProperties.Remove(t);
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
