/*
 * Reports the status, message and ignored fields of one item as strings.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchItemResponse
    {
        string Item { get; }

        string Status { get; }

        string Message { get; }

        string IgnoredFields { get; }
    }
}
