/*
 * Exposes a read-only Url string; IUrlProvider.GetUrl requires this on its page type.
 */
namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface ILinkableContent
    {
        string Url { get; }
    }
}
