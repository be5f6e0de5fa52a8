/*
 * Contract for content that exposes a read-only Url string.
 */
namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface ILinkableContent
    {
        string Url { get; }
    }
}
