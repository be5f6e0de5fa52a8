/*
 * Declares three lookups that each return one Content revision for a ContentManager, split by
 * approval state and timing, with optional language, device type and persona arguments that
 * default to null.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.Content
{
    public interface IContentProvider : IDependency
    {
        Jalnotec.Data.Entities.Content GetCurrentApprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null);

        Jalnotec.Data.Entities.Content GetCurrentOrFutureApprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null);

        /// <summary>
        /// Unlike the two approved lookups, this one also takes resolveExact, which defaults to
        /// false.
        /// </summary>
        Jalnotec.Data.Entities.Content GetCurrentUnapprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null, bool resolveExact = false);
    }
}
