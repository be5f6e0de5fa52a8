/*
 * An attribute that builds setting options from the registered implementations of an interface.
 * Each implementing type contributes its DependencyName if it has one. Otherwise it contributes
 * its DependencySystemSetting value, and a type with neither adds nothing. Names in ExcludeNames
 * are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    public class PossibleValuesForInterface : Attribute, IPossibleValuesAttribute
    {
        public PossibleValuesForInterface(Type interfaceType, string[] excludeNames = null)
        {
            this.InterfaceType = interfaceType;
            // A null exclude list becomes an empty array, so the Contains checks below never see
            // null.
            this.ExcludeNames = excludeNames ?? Array.Empty<string>();
        }

        private Type InterfaceType { get; }

        private string[] ExcludeNames { get; }

        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            var possibleValues = new List<SystemSettingPossibleValueDto>();

            foreach (var implementer in this.GetInterfaceImplementations())
            {
                var dependencyName = implementer.GetCustomAttribute<DependencyName>();
                // A DependencyName takes precedence. If that name is excluded, the type is dropped
                // below without looking at a DependencySystemSetting attribute.
                if (dependencyName != null && !this.ExcludeNames.Contains(dependencyName.Name))
                {
                    possibleValues.Add(new SystemSettingPossibleValueDto { Name = dependencyName.Name, Value = dependencyName.Name });
                    continue;
                }

                if (dependencyName != null)
                {
                    continue;
                }

                var dependencySystemSetting = implementer.GetCustomAttribute<DependencySystemSetting>();
                if (dependencySystemSetting == null || this.ExcludeNames.Contains(dependencySystemSetting.Value))
                {
                    continue;
                }

                possibleValues.Add(new SystemSettingPossibleValueDto { Name = dependencySystemSetting.Value, Value = dependencySystemSetting.Value });
            }

            return possibleValues;
        }

        /// <summary>
        /// Protected and virtual, so a subclass can supply the types without the dependency
        /// locator.
        /// </summary>
        protected virtual ICollection<Type> GetInterfaceImplementations()
        {
            return DependencyLocator.Current.GetInstance<IImplementationProvider>().GetImplementations(this.InterfaceType);
        }
    }
}
