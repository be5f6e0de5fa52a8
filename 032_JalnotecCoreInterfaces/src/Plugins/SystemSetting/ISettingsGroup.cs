/*
 * Marked transient, multi-instance and extension; OverrideCurrentWebsite takes a nullable website
 * id.
 */
namespace Jalnotec.Core.Interfaces.Plugins.SystemSetting
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface ISettingsGroup : ITransientLifetime, IMultiInstanceDependency, IExtension
    {
        void OverrideCurrentWebsite(Guid? websiteId);
    }
}
