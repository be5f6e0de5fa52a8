/*
 * Generic fluent setters for field and size that return the caller's own descriptor type.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchSuggesterDescriptor<TDescriptor>
    {
        TDescriptor WithField(string field);

        TDescriptor WithSize(int size);
    }
}
