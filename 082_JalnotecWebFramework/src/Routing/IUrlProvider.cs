/*
 * Dependency contract that resolves URLs for a linkable page type or for a page name, and prepares
 * a given URL string.
 */
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework.Routing
{
    public interface IUrlProvider : Jalnotec.Core.Interfaces.Dependency.IDependency
    {
        string GetUrl<T>() where T : AbstractPage, ILinkableContent;

        string GetUrlByName(string name);

        string PrepareUrl(string url);
    }
}
