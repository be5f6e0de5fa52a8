/*
 * A name/value pair used as one setting option. ToString joins them, for example Name "On" and
 * Value "true" give "On (true)".
 */
namespace Jalnotec.Core.SystemSetting
{
    public class SystemSettingPossibleValueDto
    {
        public SystemSettingPossibleValueDto()
        {
        }

        public SystemSettingPossibleValueDto(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return this.Name + " (" + this.Value + ")";
        }
    }
}
