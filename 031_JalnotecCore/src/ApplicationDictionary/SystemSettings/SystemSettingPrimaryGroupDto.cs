/*
 * Top-level settings group keyed by Name, with a label and short and long descriptions.
 */
namespace Jalnotec.Core.ApplicationDictionary.SystemSettings
{
    using System.ComponentModel.DataAnnotations;

    public class SystemSettingPrimaryGroupDto
    {
        [Key]
        public string Name { get; set; }

        public string Label { get; set; }

        public string ShortDescription { get; set; }

        public string Description { get; set; }
    }
}
