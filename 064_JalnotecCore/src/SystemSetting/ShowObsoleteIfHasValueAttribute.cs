/*
 * Builds a SQL query that returns 0 when any SystemSetting row with the given name holds a value
 * other than the default, and 1 otherwise. Single quotes in both inputs are doubled.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    public class ShowObsoleteIfHasValueAttribute : Attribute
    {
        public string GetQuery(string settingName, string defaultValue)
        {
            var escapedSettingName = settingName?.Replace("'", "''");
            var escapedDefaultValue = defaultValue?.Replace("'", "''");
            return $"SELECT CASE WHEN EXISTS (SELECT 1 FROM [dbo].[SystemSetting] WITH (NOLOCK) WHERE Name = '{escapedSettingName}' AND Value <> '{escapedDefaultValue}') THEN 0 ELSE 1 END";
        }
    }
}
