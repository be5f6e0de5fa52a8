/*
 * Contract for a content item located by an integer ContentKey, an optional variant and parent
 * key, a path, and template and page flags.
 */
namespace Jalnotec.Core.Interfaces.Content
{
    public interface IContentItem
    {
        int ContentKey { get; set; }

        int? VariantKey { get; set; }

        int? ParentKey { get; set; }

        string Path { get; set; }

        bool IsTemplate { get; set; }

        bool IsPage { get; set; }
    }
}
