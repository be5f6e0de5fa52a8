/*
 * Picks a revision of a content manager's content: the current approved one, the current or a
 * future approved one, or the current unapproved one. Language, device type and persona are
 * optional arguments. Only the unapproved lookup takes resolveExact, which defaults to false.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.Content
{
    public interface IContentProvider : IDependency
    {
        Data.Entities.Content GetCurrentApprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null);

        Data.Entities.Content GetCurrentOrFutureApprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null);

        Data.Entities.Content GetCurrentUnapprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null, bool resolveExact = false);
    }
}
