/*
 * Serves ConfigurationOption records over OData, along with their three collection links:
 * ConfigurationOptionConditions, OrderLineConfigurationValues and CustomProperties. Each read
 * action first checks CanView on the matching property definition. It then returns a repository
 * query filtered by key, so the query options handled by SecureEnableQuery build on top of it.
 * CreateRef and DeleteRef turn the body strings into Guids and check CanEdit. They then load the
 * option with the chosen collection expanded, change that collection in memory and commit with
 * UnitOfWork.Save. Only CreateRef calls the inherited PreCreateRef and PostCreateRef hooks around
 * its work.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web;
    using System.Web.Http;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// The route prefix applies to every action here. The class-level authorization is keyed to
    /// ConfigurationOption and is separate from the per-property CanView and CanEdit checks inside
    /// the actions.
    /// </summary>
    [ODataRoutePrefix("configurationoptions")]
    [AdminApiAuthorization(typeof(ConfigurationOption))]
    public class ConfigurationOptionsController : ODataBaseController<ConfigurationOption>
    {
        /// <summary>Initializes a new instance of the <see cref="T:Jalnotec.Admin.Controllers.OData.ConfigurationOptionsController" /> class.</summary>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        /// <param name="entityDefinitionProvider">The entity definition provider.</param>
        public ConfigurationOptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
		}
        
		/// <summary>
		/// Bulk delete bound to the "delete" route, with the ids taken from the query string. The
		/// whole array goes to the inherited Delete, which decides the outcome for empty or unknown
		/// ids.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }

        #region NavigationProperties
        /// <summary>
        /// With no ODataRoute attribute, this action is reached through OData convention routing,
        /// which matches Get plus the navigation property name.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetConfigurationOptionConditions([FromODataUri] System.Guid key)
        {
            // Permission is checked before any query runs, so a caller without view rights gets
            // 403 even when the key does not exist.
            if (!this.GetPropertyDefinition("ConfigurationOption", "ConfigurationOptionConditions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SelectMany flattens the children of the one matching option, so an unknown key
            // yields an empty collection rather than 404. The query stays deferred, which lets
            // filtering and paging run in the data store.
            var result = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationOptionConditions);

            #pragma warning disable 612
            return Ok(result);
            #pragma warning restore 612
        }
        
	    [SecureEnableQuery]
        [ODataRoute("({key})/configurationoptionconditions({configurationoptionconditionKey})")]
        public IHttpActionResult GetConfigurationOptionCondition(System.Guid key, System.Guid configurationoptionconditionKey)
        {
            if (!this.GetPropertyDefinition("ConfigurationOption", "ConfigurationOptionConditions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so a child is returned only if it belongs to this option. A
            // child id that exists under a different option gives an empty SingleResult.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationOptionConditions.Where(p => p.Id == configurationoptionconditionKey))));
        }
        
        [SecureEnableQuery]
        public IHttpActionResult GetOrderLineConfigurationValues([FromODataUri] System.Guid key)
        {
            // Same view check as for conditions, but against the OrderLineConfigurationValues
            // property definition.
            if (!this.GetPropertyDefinition("ConfigurationOption", "OrderLineConfigurationValues").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var result = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.OrderLineConfigurationValues);

            #pragma warning disable 612
            return Ok(result);
            #pragma warning restore 612
        }
        
	    [SecureEnableQuery]
        [ODataRoute("({key})/orderlineconfigurationvalues({orderlineconfigurationvalueKey})")]
        public IHttpActionResult GetOrderLineConfigurationValue(System.Guid key, System.Guid orderlineconfigurationvalueKey)
        {
            if (!this.GetPropertyDefinition("ConfigurationOption", "OrderLineConfigurationValues").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Looks up one order line value under this option only, following the same pattern as
            // GetConfigurationOptionCondition.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.OrderLineConfigurationValues.Where(p => p.Id == orderlineconfigurationvalueKey))));
        }
        
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            // Custom properties have their own property definition, so a caller can see the option
            // yet be refused this collection.
            if (!this.GetPropertyDefinition("ConfigurationOption", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var result = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            #pragma warning disable 612
            return Ok(result);
            #pragma warning restore 612
        }
        
	    [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(System.Guid key, System.Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("ConfigurationOption", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Returns an empty SingleResult when the custom property id is not linked to this
            // option.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }
        
		/// <summary>
		/// POST and PUT both map here and behave identically.
		/// </summary>
		[AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so a malformed string throws FormatException only when relatedKeys
            // is first enumerated. Each later use of relatedKeys parses all the strings again.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // The hook runs before the permission, existence and navigation-name checks, so it
            // also fires for requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            // An unexecuted query that each case below narrows with Expand and then runs.
            var result = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Lower-casing makes the navigation name match regardless of case. An unrecognized
            // name falls through to 501.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationoptionconditions":
                    if (!this.GetPropertyDefinition("ConfigurationOption", "ConfigurationOptionConditions").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }
                
                    // Expand loads the existing collection so the Contains and Add calls below
                    // work on real members. A missing option gives 404.
                    var configurationoption = result.Expand(x => x.ConfigurationOptionConditions).SingleOrDefault();
                    if (configurationoption == null)
                    {
                        return this.NotFound();
                    }

                    // Ids with no matching row are skipped silently. For example, with keys {A, B}
                    // and the option already holding A, the query returns A and B. A is skipped by
                    // Contains and only B is added, and the response is still 204.
                    foreach (var item in UnitOfWork.GetRepository<ConfigurationOptionCondition>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationoption.ConfigurationOptionConditions.Contains(item))
                        {
                            configurationoption.ConfigurationOptionConditions.Add(item);
                        }
                    }

                    break;
                case "orderlineconfigurationvalues":
                    if (!this.GetPropertyDefinition("ConfigurationOption", "OrderLineConfigurationValues").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }
                
                    // Same load-then-link steps as the conditions case, applied to
                    // OrderLineConfigurationValues.
                    var configurationoption1 = result.Expand(x => x.OrderLineConfigurationValues).SingleOrDefault();
                    if (configurationoption1 == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var item in UnitOfWork.GetRepository<OrderLineConfigurationValue>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationoption1.OrderLineConfigurationValues.Contains(item))
                        {
                            configurationoption1.OrderLineConfigurationValues.Add(item);
                        }
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("ConfigurationOption", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }
                
                    // Same load-then-link steps, applied to CustomProperties.
                    var configurationoption2 = result.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationoption2 == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var item in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationoption2.CustomProperties.Contains(item))
                        {
                            configurationoption2.CustomProperties.Add(item);
                        }
                    }

                    break;
                default:
                    // Nothing has been changed or saved at this point, although PreCreateRef has
                    // already run.
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            // One Save commits the links added by whichever case ran.
            UnitOfWork.Save();
            // The post hook is reached only after a successful save. Every earlier return skips
            // it.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            // A successful link returns 204 with no body.
            return this.StatusCode(HttpStatusCode.NoContent);
        }

		/// <summary>
		/// Removes links between this option and the given related ids. Unlike CreateRef, it calls
		/// no Pre or Post hooks.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var result = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationoptionconditions":
                    if (!this.GetPropertyDefinition("ConfigurationOption", "ConfigurationOptionConditions").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }
                
                    var configurationoption = result.Expand(x => x.ConfigurationOptionConditions).SingleOrDefault();
                    if (configurationoption == null)
                    {
                        return this.NotFound();
                    }

                    // ToList takes a snapshot of the matches before removal, because removing from
                    // the collection while enumerating it would throw InvalidOperationException.
                    // Ids that are not currently linked are ignored.
                    foreach (var item in configurationoption.ConfigurationOptionConditions.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationoption.ConfigurationOptionConditions.Remove(item);
                    }

                    break;
                case "orderlineconfigurationvalues":
                    if (!this.GetPropertyDefinition("ConfigurationOption", "OrderLineConfigurationValues").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }
                
                    var configurationoption1 = result.Expand(x => x.OrderLineConfigurationValues).SingleOrDefault();
                    if (configurationoption1 == null)
                    {
                        return this.NotFound();
                    }

                    // Same snapshot-then-remove loop, for OrderLineConfigurationValues.
                    foreach (var item in configurationoption1.OrderLineConfigurationValues.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationoption1.OrderLineConfigurationValues.Remove(item);
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("ConfigurationOption", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }
                
                    var configurationoption2 = result.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationoption2 == null)
                    {
                        return this.NotFound();
                    }

                    // Same snapshot-then-remove loop, for CustomProperties.
                    foreach (var item in configurationoption2.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationoption2.CustomProperties.Remove(item);
                    }

                    break;
                default:
                    // An unknown navigation name returns 501 before any change is made.
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            // Saves the removals. An empty or unmatched id list still saves and returns 204.
            UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        #endregion
    }
}
