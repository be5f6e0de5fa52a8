/*
 * Editor control kinds for system settings, explicitly numbered 0 to 11; Unknown is 0, the unset
 * default.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    public enum SystemSettingControlType
    {
        Unknown = 0,
        Text = 1,
        EncodedText = 2,
        Email = 3,
        Url = 4,
        Integer = 5,
        Decimal = 6,
        Double = 7,
        Toggle = 8,
        Dropdown = 9,
        MultipleValue = 10,
        ImagePicker = 11,
    }
}
