/*
 * Base of the category, content, product and child product document interfaces; it requires only a
 * string Id.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchObject
    {
        string Id { get; }
    }
}
