/*
 * Returns system setting values to the admin client for a list of names of the form
 * Group_Property. For each name the settings group object is resolved by name, and callers without
 * a system, admin or implementer role get only properties marked AllowedWithoutPermissions. The
 * stored rows are returned together with the group's own property value when no stored row applies
 * to all websites. Names that are not allowed are dropped silently rather than rejected.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Web.Mvc;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Data.Entities;

    [DependencyName("Admin:SystemSettings"), AdminAuthorization]
    public class SystemSettingsController : Controller
    {
        private IUnitOfWorkFactory unitOfWorkFactory;
        private IDependencyLocator dependencyLocator;

        public SystemSettingsController(IUnitOfWorkFactory unitOfWorkFactory, IDependencyLocator dependencyLocator)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.dependencyLocator = dependencyLocator;
        }

        [HttpPost]
        public virtual ActionResult GetSettings(IEnumerable<string> settings)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var settingsList = new List<SystemSetting>();
            bool isSystemUser = AdminContext.Current.Roles.Any(o => o == "BRARETIA_System" || o == "BRARETIA_Admin" || o == "BRARETIA_Implementer");
            foreach (var setting in settings)
            {
                /* Get the type of the settings group, so we can get the value of the property that we want */
                var settingsGroupTypeName = setting.Split('_')[0] + "Settings";
                // Example: Payment_UseX gives group PaymentSettings and property UseX. A name
                // without an underscore throws here, and anything after a second underscore is
                // ignored for the property name.
                var settingName = setting.Split('_')[1];

                // The group is found by its type name in the dependency locator, not by a database
                // lookup.
                ISettingsGroup settingsGroup = this.dependencyLocator.GetInstance<ISettingsGroup>(settingsGroupTypeName);
                Type settingsGroupType = settingsGroup.GetType();

                if (!isSystemUser && !GetSettingAllowedWithoutPermissions(settingsGroupType, settingName))
                {
                    continue;
                }

                /* Get system settings */
                var systemSettings =
                    unitOfWork.GetRepository<SystemSetting>().GetTableAsNoTracking().Where(o => o.Name == setting).ToList()
                        .Select(o => new SystemSetting
                                {
                                    Name = o.Name,
                                    Value = o.Value,
                                    WebsiteId = o.WebsiteId
                                });
                // The query runs once at ToList; the copies carry only name, value and website id.
                settingsList.AddRange(systemSettings);

                /* If all of the system settings had a website id, then return the appsetting */
                if (systemSettings.All(o => o.WebsiteId.HasValue))
                {
                    var appSettingValue = settingsGroupType.GetProperty(settingName).GetValue(settingsGroup);
                    settingsList.Add(new SystemSetting
                                        {
                                            Name = setting,
                                            Value = appSettingValue?.ToString(),
                                            WebsiteId = null
                                        });
                }
            }

            return new Jalnotec.WebFramework.Mvc.JsonCamelCaseResult(settingsList, JsonRequestBehavior.AllowGet);
        }

        private static bool GetSettingAllowedWithoutPermissions(Type settingGroupType, string settingName)
        {
            var attribute = (SettingsFieldAttribute)settingGroupType
                .GetProperties()
                .First(x => x.Name == settingName)
                .GetCustomAttributes(true)
                .FirstOrDefault(a => a.GetType() == typeof(SettingsFieldAttribute));

            // Only an attribute of exactly SettingsFieldAttribute counts; without one, the setting
            // needs a system role. First throws when the group has no property of that name.
            return attribute?.AllowedWithoutPermissions ?? false;
        }
    }
}
