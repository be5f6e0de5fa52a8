/*
 * Defines PossibleValuesForInterface, the attribute the settings groups in this document use to
 * list selectable implementation names for a string field, along with the troubleshooting settings
 * group. GetOptions first asks DependencyLocator for every registered instance of the interface.
 * If none come back, it scans AssemblyLocator's candidate assemblies for assignable types instead.
 * Each type contributes its DependencyName name, or failing that its DependencySystemSetting
 * value, unless that name is in ExcludeNames.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Jalnotec.Core.ApplicationDictionary.SystemSettings;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.CurrencyConverter;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.CurrentLocationProvider;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Common.Dependencies;

    /// <summary>
    /// No usage in this document passes excludeNames, so every discovered name is offered.
    /// </summary>
    public class PossibleValuesForInterface : Attribute, IPossibleValuesAttribute
    {
        private Type InterfaceType { get; set; }

        private string[] ExcludeNames { get; set; }

        public PossibleValuesForInterface(Type interfaceType, string[] excludeNames = null)
        {
            this.InterfaceType = interfaceType;
            // Null becomes an empty array, so the Contains checks in GetOptions never run against
            // null.
            this.ExcludeNames = excludeNames ?? new string[] { };
        }

        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            var values = new List<SystemSettingPossibleValueDto>();
            // Takes the runtime types of the resolved instances. If the locator returns two
            // instances of one type, that name is added twice, because nothing removes duplicates.
            var implementationTypes = DependencyLocator.Current.GetAllInstances(InterfaceType).Select(o => o.GetType()).ToList();
            // The assembly scan runs only when no instances are registered. It excludes the
            // interface itself but not abstract classes or derived interfaces; those add a value
            // only if they carry one of the two naming attributes.
            if (!implementationTypes.Any())
            {
                implementationTypes = AssemblyLocator.GetPotentialDependencyAssemblies()
                    .SelectMany(o => o.GetTypes()).Where(o => InterfaceType.IsAssignableFrom(o) && o != InterfaceType).ToList();
            }

            foreach (var type in implementationTypes)
            {
                var attribute = type.GetCustomAttribute<DependencyName>();
                // DependencyName takes precedence. A type whose DependencyName is excluded is
                // skipped outright and does not fall back to DependencySystemSetting, because the
                // else-if runs only when the attribute is missing. Exclusion compares strings
                // exactly, case-sensitively.
                if (attribute != null && !this.ExcludeNames.Contains(attribute.Name))
                {
                    values.Add(new SystemSettingPossibleValueDto()
                    {
                        Name = attribute.Name,
                        Value = attribute.Name
                    });
                }
                else if (attribute == null)
                {
                    // Types with neither attribute contribute nothing. For example, with
                    // ExcludeNames empty, a type marked DependencySystemSetting with Value
                    // "FileSystem" adds an entry whose Name and Value are both "FileSystem".
                    var dependencyAttribute = type.GetCustomAttribute<DependencySystemSetting>();
                    if (dependencyAttribute != null && !this.ExcludeNames.Contains(dependencyAttribute.Value))
                    {
                        values.Add(new SystemSettingPossibleValueDto()
                        {
                            Name = dependencyAttribute.Value,
                            Value = dependencyAttribute.Value
                        });
                    }
                }
            }

            // Empty when no type yields a usable name. Every entry has the same string for Name
            // and Value.
            return values;
        }
    }

    /// <summary>
    /// Holds logging and diagnostics values; MiniProfilerEnabled is the only one of its four fields
    /// with a role restriction.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Troubleshooting", Description = "", SortOrder = 6)]
    public class TroubleshootingSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Max Application Log Size",
            Description = "Controls the size of the message when writing to the database.")]
        public virtual int MaxApplicationLogSize
        {
            // Returns 10000 when unset. No bounds are declared on this field.
            get { return GetValue<int>(10000, "MaxApplicationLogSize"); }
        }

        [SettingsField(
            DisplayName = "Mini Profiler",
            Description = "If On, show client side mini profiler for performance testing.")]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool MiniProfilerEnabled
        {
            // Restricted to the two listed roles and false when unset, so the profiler stays
            // hidden by default.
            get { return GetValue<bool>(false, "MiniProfilerEnabled"); }
        }

        [SettingsField(
            DisplayName = "Log Retention Days",
            Description = "Enter the number of days to retain log data in the system.",
            IsGlobal = true,
            MinValue = 1)]
        public virtual int LogRetentionDays
        {
            // Global with MinValue 1; 14 days when unset.
            get { return GetValue<int>(14, "LogRetentionDays"); }
        }

        [SettingsField(
            DisplayName = "Log Debug Messages",
            Description = "If On, debug messages will be logged.  If Off, debug messages will not be logged.",
            IsGlobal = true)]
        public virtual bool LogDebugMessages
        {
            // Global and false when unset, so debug messages are not logged by default.
            get { return GetValue<bool>(false, "LogDebugMessages"); }
        }
    }
}
