/*
 * Serves OData reads and link edits for three collections of a Configuration: ConfigurationPages,
 * Products and CustomProperties. Every read and edit action checks the matching property
 * definition through GetPropertyDefinition before touching data, requiring CanView for reads and
 * CanEdit for link changes, and answers 403 Forbidden otherwise. The read actions flatten the
 * parent's collection into a query so that SecureEnableQuery can apply OData options; GetProducts
 * can also narrow products by archive state. CreateRef and DeleteRef share one parent query, pick
 * the collection by a case-insensitive navigation name, change it in memory and commit once
 * through UnitOfWork.Save.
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
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// Represents the Configuration OData controller.
    /// </summary>
    [ODataRoutePrefix("configurations")]
    [AdminApiAuthorization(typeof(Configuration))]
    public class ConfigurationsController : ODataBaseController<Configuration>
    {
        public ConfigurationsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Reads the ids from the query string and delegates to the inherited Delete without any
        /// extra checks.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids) =>
            this.Delete(ids);

        [SecureEnableQuery]
        public IHttpActionResult GetConfigurationPages([FromODataUri] Guid key)
        {
            // The check is made against the ConfigurationPages property, not the Configuration
            // entity, so viewing pages can be refused even when the configuration itself is
            // readable.
            var configurationPagePropertyDefinition = this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.ConfigurationPages));
            if (!configurationPagePropertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown configuration key yields an empty page query, not 404, because the Where
            // simply matches nothing.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationPages);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/configurationpages({configurationpageKey})")]
        public IHttpActionResult GetConfigurationPage(Guid key, Guid configurationpageKey)
        {
            var configurationPagePropertyDefinition = this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.ConfigurationPages));
            if (!configurationPagePropertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering inside SelectMany returns the page only when it belongs to this
            // configuration; a page id linked to some other configuration gives an empty single
            // result.
            var result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationPages.Where(p => p.Id == configurationpageKey)));
            return this.Ok(result);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetProducts([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = default)
        {
            var productPropertyDefinition = this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.Products));
            if (!productPropertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products);
            // A null filter or Both leaves the query unchanged; Archived passes true to the
            // Archived extension, and any other value passes false.
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.Both)
            {
                result = result.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/products({productKey})")]
        public IHttpActionResult GetProduct(Guid key, Guid productKey)
        {
            var productPropertyDefinition = this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.Products));
            if (!productPropertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Same pattern as GetConfigurationPage: the product must be in this configuration's
            // Products to be returned.
            var result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products.Where(p => p.Id == productKey)));
            return this.Ok(result);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            var customPropertyPropertyDefinition = this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.CustomProperties));
            if (!customPropertyPropertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Reads the configuration's CustomProperties as a flat query once CanView is granted
            // for that property.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var customPropertyPropertyDefinition = this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.CustomProperties));
            if (!customPropertyPropertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Yields at most the one custom property with the given id, and only if it is linked
            // to this configuration.
            var result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
            return this.Ok(result);
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred until relatedKeys is enumerated, so a bad key string throws
            // FormatException there, and each enumeration parses the strings again.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // PreCreateRef runs before the navigation name and the CanEdit permission are checked,
            // so it is called even for requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            // The query is built but not run here; each case executes it with its own Expand so
            // that only the collection being changed is loaded.
            var p = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Case-insensitive match: "Products" and "products" both select the products case;
            // other names get 501 Not Implemented.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationpages":
                    if (!this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.ConfigurationPages)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configuration = p.Expand(x => x.ConfigurationPages).SingleOrDefault();
                    if (configuration == null)
                    {
                        return this.NotFound();
                    }

                    // Only keys that match existing ConfigurationPage rows are linked, so unknown
                    // keys are skipped without error, and pages already in the collection are not
                    // added again.
                    foreach (var configurationPage in this.UnitOfWork.GetRepository<ConfigurationPage>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configuration.ConfigurationPages.Contains(configurationPage))
                        {
                            configuration.ConfigurationPages.Add(configurationPage);
                        }
                    }

                    break;
                case "products":
                    if (!this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.Products)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loads the configuration with Products expanded; SingleOrDefault returns null
                    // when no configuration has the key, which becomes 404.
                    var configuration1 = p.Expand(x => x.Products).SingleOrDefault();
                    if (configuration1 == null)
                    {
                        return this.NotFound();
                    }

                    // Each matching product not already linked is added; for keys {A, B} where A
                    // is already linked, only B is added.
                    foreach (var product in this.UnitOfWork.GetRepository<Product>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configuration1.Products.Contains(product))
                        {
                            configuration1.Products.Add(product);
                        }
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configuration2 = p.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configuration2 == null)
                    {
                        return this.NotFound();
                    }

                    // Same add logic applied to CustomProperty rows for the CustomProperties
                    // collection.
                    foreach (var customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configuration2.CustomProperties.Contains(customProperty))
                        {
                            configuration2.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Only the three break paths reach Save; every early return exits without saving and
            // without calling PostCreateRef.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Unlike CreateRef, this method calls neither PreCreateRef nor PostCreateRef around
            // the change.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var p = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationpages":
                    if (!this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.ConfigurationPages)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configuration = p.Expand(x => x.ConfigurationPages).SingleOrDefault();
                    if (configuration == null)
                    {
                        return this.NotFound();
                    }

                    // ToList snapshots the matching pages so the removal loop does not change the
                    // collection it is still enumerating, which would throw; keys not linked to
                    // this configuration are ignored.
                    foreach (var configurationPage in configuration.ConfigurationPages.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configuration.ConfigurationPages.Remove(configurationPage);
                    }

                    break;
                case "products":
                    if (!this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.Products)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configuration1 = p.Expand(x => x.Products).SingleOrDefault();
                    if (configuration1 == null)
                    {
                        return this.NotFound();
                    }

                    // Removes only the listed products that are currently linked; the snapshot
                    // again guards against changing the collection during enumeration.
                    foreach (var product in configuration1.Products.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configuration1.Products.Remove(product);
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition(nameof(Configuration), nameof(Configuration.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configuration2 = p.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configuration2 == null)
                    {
                        return this.NotFound();
                    }

                    // Same snapshot-then-remove step for CustomProperties; an empty key list
                    // removes nothing but still saves and answers 204.
                    foreach (var customProperty in configuration2.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configuration2.CustomProperties.Remove(customProperty);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only after a break, so refused, missing or unknown-navigation requests leave
            // without saving.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
