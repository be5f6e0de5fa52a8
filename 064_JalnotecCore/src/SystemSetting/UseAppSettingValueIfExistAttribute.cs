/*
 * Names an app setting to use for a property, plus a flag about hiding the value when that app
 * setting exists.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property)]
    public class UseAppSettingValueIfExistAttribute : Attribute
    {
        public string AppSettingName { get; set; }

        public bool HideValueIfAppSettingExist { get; set; }
    }
}
