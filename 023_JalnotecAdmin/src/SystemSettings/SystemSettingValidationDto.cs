/*
 * Names another setting by group and setting name, with a comparison operator string and a numeric
 * multiplier.
 */
namespace Jalnotec.Admin.SystemSettings
{
    public class SystemSettingValidationDto
    {
        public string SettingGroupName { get; set; }

        public string SettingName { get; set; }

        public string ComparisonOperator { get; set; }

        public double Multiplier { get; set; }
    }
}
