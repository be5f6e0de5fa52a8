/*
 * Settings service returning TR; the out modifier lets ISettingsService<Derived> stand in for
 * ISettingsService<Base>.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System.Web.Http;

namespace Jalnotec.Core.Services
{
    public interface ISettingsService<out TR> : ISettingsService
        where TR : ResultBase
    {
        TR GetSettings(GetSettingsParameter parameter);
    }
}
