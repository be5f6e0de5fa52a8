/*
 * Reflection-derived metadata for one setting property, cached for the process per (type, property
 * name). It computes the storage key, the ordered list of names to look up, the encryption flag,
 * and an optional old default that applies when the database began on an earlier version.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.SystemSetting
{
    internal class SettingsInfo
    {
        /// <summary>
        /// Shared across all groups and threads. GetOrAdd keeps one entry per key, though the
        /// factory may run more than once under contention.
        /// </summary>
        private static readonly ConcurrentDictionary<(Type type, string name), SettingsInfo> SettingsInfoCache = new ConcurrentDictionary<(Type type, string name), SettingsInfo>();

        public readonly bool IsEncrypted;

        public readonly string ConvertedName;

        public readonly string[] Names;

        public readonly object DefaultValue;

        public static SettingsInfo Get(Type type, string name)
        {
            return SettingsInfoCache.GetOrAdd((type, name), tuple => new SettingsInfo(tuple.type, tuple.name));
        }

        private SettingsInfo(Type type, string name)
        {
            // Only public properties are found, so a GetValue call whose name is not such a
            // property fails here.
            var property = type.GetProperty(name);

            if (property == null)
            {
                throw new ArgumentException("Setting with name '" + name + "' not found");
            }

            var attribute = property.GetCustomAttributes(typeof(SettingsFieldAttribute), true).FirstOrDefault() as SettingsFieldAttribute;

            var typeName = type.Name;

            // Replace removes every occurrence, not just the suffix. For example,
            // "PerformanceSettings" becomes "Performance", and "SettingsExportSettings" would
            // become "Export".
            if (typeName.EndsWith("Settings"))
            {
                typeName = typeName.Replace("Settings", string.Empty);
            }

            this.IsEncrypted = attribute?.IsEncrypted ?? false;

            // For example, an encrypted property ApiKey in PaymentSettings gives
            // "Payment_ApiKey_enc".
            this.ConvertedName = typeName + "_" + name + (this.IsEncrypted ? "_enc" : string.Empty);

            // Without a SettingsField attribute, Names and DefaultValue stay null, which GetValue
            // treats as "use the caller's default".
            if (attribute == null)
            {
                return;
            }

            // Lookup order is NewNames, then the converted name, then PreviousNames.
            var systemSettingNames = new List<string>();

            if (attribute.NewNames != null)
            {
                systemSettingNames.AddRange(attribute.NewNames);
            }

            systemSettingNames.Add(this.ConvertedName);

            if (attribute.PreviousNames != null)
            {
                systemSettingNames.AddRange(attribute.PreviousNames);
            }

            this.Names = systemSettingNames.ToArray();

            var oldDefaultValueAttribute = property.GetCustomAttributes(typeof(OldDefaultValueUntilAttribute), true).FirstOrDefault() as OldDefaultValueUntilAttribute;

            if (oldDefaultValueAttribute == null)
            {
                return;
            }

            // An unparsable version throws. GetOrAdd stores nothing when the factory throws, so
            // every later lookup of this setting throws again.
            if (!Version.TryParse(oldDefaultValueAttribute.WasValidUntil, out var version))
            {
                throw new ArgumentException($"The attribute on {type} named {name} had an invalid version of {oldDefaultValueAttribute.WasValidUntil} in the OldDefaultValue attribute.");
            }

            // The old default applies when the database's initial version is earlier than
            // WasValidUntil. For example, initial 4.2 against 5.0 gives CompareTo < 0, so
            // DefaultValue is set.
            if (DependencyLocator.Current.GetInstance<IVersionHistoryService>().GetInitialVersion(VersionHistoryType.Database).CompareTo(version) < 0)
            {
                this.DefaultValue = oldDefaultValueAttribute.DefaultValue;
            }
        }
    }
}
