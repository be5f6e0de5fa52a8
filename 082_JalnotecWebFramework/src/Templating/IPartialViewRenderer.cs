/*
 * Declares rendering a partial view, given as a string, to a string result.
 */
namespace Jalnotec.WebFramework.Templating
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPartialViewRenderer : IDependency
    {
        string Render(string partialView);
    }
}
