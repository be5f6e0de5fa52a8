/*
 * Declares reads, writes and deletes of named setting values by single name or name list, with
 * global variants, default values and cache clearing.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Interfaces.Plugins.SystemSetting
{
    public interface ISystemSettingProvider : IDependency
    {
        /// <summary>
        /// T is inferred from defaultValue, so GetValue("n", 5) returns an int.
        /// </summary>
        T GetValue<T>(string name, T defaultValue, bool isEncrypted = false, Guid? overriddenWebsiteId = null);

        /// <summary>
        /// T appears in no parameter, so callers must name it, as in
        /// GetGlobalValue&lt;int&gt;(...). The value comes back as a string through the out
        /// parameter.
        /// </summary>
        bool GetGlobalValue<T>(string name, bool isEncrypted, out string value);

        T GetValue<T>(IEnumerable<string> names, T defaultValue, bool isEncrypted = false, Guid? overriddenWebsiteId = null);

        void SetValue(string name, string value, bool isEncrypted = false, Guid? overriddenWebsiteId = null);

        void SetValue(IEnumerable<string> names, string value, bool isEncrypted = false, Guid? overriddenWebsiteId = null);

        /// <summary>
        /// A call with only a name binds here, because the clearCache overload has no defaults.
        /// </summary>
        void Delete(string name, Guid? overriddenWebsiteId = null);

        void Delete(string name, Guid? overriddenWebsiteId, bool clearCache);

        void Delete(IEnumerable<string> names, Guid? overriddenWebsiteId = null);

        void Delete(IEnumerable<string> names, Guid? overriddenWebsiteId, bool clearCache);

        T GetDefaultValue<T>(string name, bool isEncrypted, bool isGlobal);

        void SetDefaultValue(string name, object defaultValue);

        void SetGlobalValue(string name, string value, bool isEncrypted = false);

        void DeleteGlobalValue(string name);

        void DeleteGlobalValue(string name, bool clearCache);

        void SetCurrentWebsiteId(Guid? websiteId);

        void ClearCache();

        bool HasWebsiteSpecificValue(string name);

        void SetValueGlobalAndToAllSites(string name, string value, bool isEncrypted = false);
    }
}
