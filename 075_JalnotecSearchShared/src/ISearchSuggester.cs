/*
 * Common suggester settings: a settable field and a nullable size.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchSuggester
    {
        string Field { get; set; }

        int? Size { get; set; }
    }
}
