/*
 * Declares a lookup that maps an alias string to a partial view string.
 */
namespace Jalnotec.WebFramework.Templating
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPartialViewLocator : IDependency
    {
        string GetPartialView(string alias);
    }
}
