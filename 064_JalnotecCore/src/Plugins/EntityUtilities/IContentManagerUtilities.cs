/*
 * Declares adding a Content value to a ContentManager and reading its current Content.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IContentManagerUtilities : IDependency
    {
        void AddContent(ContentManager contentManager, Content value);

        Content CurrentContent(ContentManager contentManager);
    }
}
