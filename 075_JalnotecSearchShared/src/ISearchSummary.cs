/*
 * Counts the total, succeeded, failed and warning items as integers.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchSummary
    {
        int Total { get; }

        int Succeeded { get; }

        int Failed { get; }

        int Warnings { get; }
    }
}
