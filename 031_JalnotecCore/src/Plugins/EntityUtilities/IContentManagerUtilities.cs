/*
 * Declares adding a Content item to a ContentManager and reading back the manager's current
 * Content.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IContentManagerUtilities : IDependency
    {
        void AddContent(ContentManager contentManager, Content value);

        Content CurrentContent(ContentManager contentManager);
    }
}
