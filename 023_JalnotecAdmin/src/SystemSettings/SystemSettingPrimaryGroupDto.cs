/*
 * Top-level settings group with label and short and long descriptions; [Key] marks Name as its
 * identifier.
 */
using System.ComponentModel.DataAnnotations;

namespace Jalnotec.Admin.SystemSettings
{
    public class SystemSettingPrimaryGroupDto
    {
        [Key]
        public string Name { get; set; }

        public string Label { get; set; }

        public string ShortDescription { get; set; }

        public string Description { get; set; }
    }
}
