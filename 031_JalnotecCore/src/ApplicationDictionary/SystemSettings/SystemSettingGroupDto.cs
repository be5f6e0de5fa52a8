/*
 * Describes a group of system settings: key name, label, owning primary group name, order,
 * optional dependency, its settings, and an optional test button.
 */
namespace Jalnotec.Core.ApplicationDictionary.SystemSettings
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class SystemSettingGroupDto
    {
        [Key]
        public string Name { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// Refers to the primary group by its Name, not by object.
        /// </summary>
        public string PrimaryGroupName { get; set; }

        public string Description { get; set; }

        public bool IsStandard { get; set; }

        public int Order { get; set; }

        public SystemSettingDependencyDto Dependency { get; set; }

        public ICollection<SystemSettingDto> Settings { get; set; }

        public bool HasTestButton { get; set; }

        public string TestButtonLabel { get; set; }
    }
}
