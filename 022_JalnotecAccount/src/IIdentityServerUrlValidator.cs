using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Account
{
    /// <summary>
    /// Resolved as a dependency; implementations check identity server address settings.
    /// </summary>
    public interface IIdentityServerUrlValidator : IDependency
    {
        /// <summary>
        /// Validates the settings.
        /// </summary>
        void ValidateSettings();
    }
}
