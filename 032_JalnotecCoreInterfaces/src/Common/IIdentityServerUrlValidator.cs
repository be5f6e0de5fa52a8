/*
 * Declares one parameterless settings check on an IDependency-derived interface.
 */
namespace Jalnotec.Core.Interfaces.Common
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IIdentityServerUrlValidator : IDependency
    {
        void ValidateSettings();
    }
}
