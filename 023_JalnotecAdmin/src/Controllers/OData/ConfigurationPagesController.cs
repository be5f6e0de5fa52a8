/*
 * Exposes configuration pages over OData and lets callers read and relink the two collections each
 * page owns: its configuration options and its custom properties. Each collection read first
 * checks the view permission of that property's definition, and each link or unlink checks its
 * edit permission, answering 403 before any data is touched. Link changes load the page with the
 * matching collection, add or remove members in memory, and then persist them with a single
 * UnitOfWork.Save. CreateRef is wrapped by the base class's PreCreateRef and PostCreateRef hooks.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("configurationpages")]
    [Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(ConfigurationPage))]
    public class ConfigurationPagesController : ODataBaseController<ConfigurationPage>
    {
        public ConfigurationPagesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
        
        /// <summary>
        /// Bulk delete takes the ids from the query string rather than the body, and leaves the
        /// removal itself to the base controller's Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] System.Guid[] ids) => this.Delete(ids);

        [SecureEnableQuery]
        public IHttpActionResult GetConfigurationOptions([FromODataUri] System.Guid key)
        {
            // Permission is checked on the ConfigurationOptions property, not on the page, so this
            // collection can be refused on its own.
            if (!this.GetPropertyDefinition(nameof(ConfigurationPage), nameof(ConfigurationPage.ConfigurationOptions)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is filtered to the one page before its options are flattened, so an
            // unknown key gives an empty set rather than 404.
            var results = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.ConfigurationOptions);
            return this.Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/configurationoptions({configurationoptionKey})")]
        public IHttpActionResult GetConfigurationOption(
            System.Guid key,
            System.Guid configurationoptionKey)
        {
            if (!this.GetPropertyDefinition(nameof(ConfigurationPage), nameof(ConfigurationPage.ConfigurationOptions)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult wraps a query that holds at most one option. The page is matched by
            // key, then only its option with the second key, so an option that exists but belongs
            // to another page is not returned.
            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable()
                        .Where(o => o.Id == key)
                        .SelectMany(o => o.ConfigurationOptions.Where(p => p.Id == configurationoptionKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            if (!this.GetPropertyDefinition(nameof(ConfigurationPage), nameof(ConfigurationPage.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var results = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);
            return this.Ok(results);
        }

        /// <summary>
        /// Both keys must match, so a custom property linked to a different page gives an empty
        /// result.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(
            System.Guid key,
            System.Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(ConfigurationPage), nameof(ConfigurationPage.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable()
                        .Where(o => o.Id == key)
                        .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Links existing entities, sent in the body as GUID strings, to the page collection named
        /// by navigationProperty. Entities that are already linked are left alone, so a repeated
        /// request changes nothing and still answers 204.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so the strings are parsed again each time relatedKeys is
            // enumerated, by the hooks and when the lookup query runs. A malformed string throws
            // FormatException only at that point.
            var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);

            // The pre hook runs before the property name and edit permission are checked, so it
            // also sees requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var configurationPages = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Matching is case-insensitive: "ConfigurationOptions" and "configurationoptions" both
            // lower to the same case label.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationoptions" :
                {
                    if (!this.GetPropertyDefinition(nameof(ConfigurationPage), nameof(ConfigurationPage.ConfigurationOptions)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // The page is loaded together with its options so that the duplicate check
                    // below compares against its current members. SingleOrDefault gives null when
                    // no page has this key.
                    var configurationPage = configurationPages.Expand(x => x.ConfigurationOptions).SingleOrDefault();
                    if (configurationPage == null)
                    {
                        return this.NotFound();
                    }

                    // Only keys found in the ConfigurationOption table are linked. Unknown keys
                    // are skipped without error, and a key listed twice still matches only one
                    // row.
                    foreach (var configurationOption in this.UnitOfWork.GetRepository<ConfigurationOption>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationPage.ConfigurationOptions.Contains(configurationOption))
                        {
                            configurationPage.ConfigurationOptions.Add(configurationOption);
                        }
                    }

                    break;
                }

                case "customproperties" :
                {
                    if (!this.GetPropertyDefinition(nameof(ConfigurationPage), nameof(ConfigurationPage.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationPage = configurationPages.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationPage == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationPage.CustomProperties.Contains(customProperty))
                        {
                            configurationPage.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                }

                // Any other navigation property answers 501, and nothing is saved.
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // One save commits every added link at once. Nothing is written if an earlier branch
            // returned.
            this.UnitOfWork.Save();

            // The post hook gets the same lazily parsed keys, including any that matched no
            // entity.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks the given keys from the page's named collection. Unlike CreateRef, it calls no
        /// pre or post hook.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);

            var configurationPages = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationoptions" :
                {
                    if (!this.GetPropertyDefinition(nameof(ConfigurationPage), nameof(ConfigurationPage.ConfigurationOptions)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationPage = configurationPages.Expand(x => x.ConfigurationOptions).SingleOrDefault();
                    if (configurationPage == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first, because removing members from the
                    // collection while enumerating it would break the enumeration. Keys that are
                    // not currently linked are ignored.
                    foreach (var configurationOption in configurationPage.ConfigurationOptions.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationPage.ConfigurationOptions.Remove(configurationOption);
                    }

                    break;
                }

                case "customproperties" :
                {
                    if (!this.GetPropertyDefinition(nameof(ConfigurationPage), nameof(ConfigurationPage.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationPage = configurationPages.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationPage == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var customProperty in configurationPage.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationPage.CustomProperties.Remove(customProperty);
                    }

                    break;
                }

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Saving happens only after a case branch completes, and 204 is returned even if no
            // key was unlinked.
            this.UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
