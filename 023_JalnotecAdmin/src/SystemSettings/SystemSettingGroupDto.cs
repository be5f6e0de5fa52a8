/*
 * Data carrier for one settings group, holding its label, primary group, order, an optional
 * dependency and its SystemSettingDto list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Jalnotec.Admin.SystemSettings
{
    public class SystemSettingGroupDto
    {
        /// <summary>
        /// [Key] marks Name as the identifying property.
        /// </summary>
        [Key]
        public string Name { get; set; }

        public string Label { get; set; }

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
