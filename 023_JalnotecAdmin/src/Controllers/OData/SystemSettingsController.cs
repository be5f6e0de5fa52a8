namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Web.Http;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.SystemSettings;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Interfaces;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for system settings: the model's entity set SystemSettings, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("systemsettings")]
    [AdminApiAuthorization(typeof(SystemSetting))]
    public class SystemSettingsController : ODataBaseController<SystemSetting>
    {
        public SystemSettingsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// The model's "batch" action: saves a settings group's values (each named as its group and
        /// setting, "Group_Setting") for the website, or globally when none is given.
        /// </summary>
        [HttpPost]
        public virtual IHttpActionResult Batch(ODataActionParameters parameters)
        {
            var websiteId = parameters.TryGetValue("websiteId", out var website) ? (Guid?)website : null;
            foreach (var setting in (IEnumerable<SystemSettingDto>)parameters["settings"])
            {
                var names = setting.Name.Split('_');
                var settingsGroup = (BaseSettingsGroup)DependencyLocator.Current.GetInstance<ISettingsGroup>(names[0] + "Settings");
                settingsGroup.OverrideCurrentWebsite(websiteId);
                settingsGroup.SetValue(setting.Value, names[1]);
                // A setting marked RunOptionalCreators (Catalog's EnableBrands) makes the optional pages (the brand
                // pages) when it is set to that value.
                var runOptionalCreators = settingsGroup.GetType().GetProperty(names[1])?.GetCustomAttribute<RunOptionalCreatorsAttribute>();
                if (runOptionalCreators != null && runOptionalCreators.ValueForExecution.EqualsIgnoreCase(setting.Value))
                {
                    // The creators read the site context (the website's pages), which an admin request uses only so.
                    SiteContext.AllowForAdmin();
                    DependencyLocator.Current.GetInstance<IContentInitializer>().RunOptional(websiteId ?? SiteContext.Current.WebsiteDto.Id);
                }
            }

            return this.Ok();
        }
    }
}
