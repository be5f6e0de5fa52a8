/*
 * Declares a settings service with three parameterless methods, each marking one integration
 * connector enabled.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    public interface IIntegrationConnectorSettingsService : IDependency
    {
        void SetSXeEnabled();

        void SetProphet21Enabled();

        void SetProductRecommendationsEnabled();
    }
}
