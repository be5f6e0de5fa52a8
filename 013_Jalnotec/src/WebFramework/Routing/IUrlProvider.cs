/*
 * Returns URLs either by page type, where the type must implement ILinkableContent, or by name,
 * and prepares a given URL.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework.Routing
{
    public interface IUrlProvider : IDependency
    {
        string GetUrl<T>() where T : AbstractPage, ILinkableContent;

        string GetUrlByName(string name);

        string PrepareUrl(string url);
    }
}
