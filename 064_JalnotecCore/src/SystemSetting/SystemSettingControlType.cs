/*
 * Lists the control kinds for system settings. Unknown comes first with value zero, so an unset or
 * default value reads as Unknown.
 */
namespace Jalnotec.Core.SystemSetting
{
    public enum SystemSettingControlType
    {
        Unknown,

        Text,

        EncodedText,

        Email,

        Url,

        Integer,

        Decimal,

        Double,

        Toggle,

        Dropdown,

        MultipleValue,

        ImagePicker,

        LookupDropdown,

        CategorySelector,

        MultipleValueSelector,

        MultiSelect,

        FormattedText,

        Checkbox,

        MultipleWord,

        StringList,
    }
}
