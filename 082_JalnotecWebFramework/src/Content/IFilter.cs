/*
 * Contract for a check run against a page of type T that returns a FilterResult.
 */
namespace Jalnotec.WebFramework.Content
{
    public interface IFilter<T>
        where T : AbstractPage
    {
        FilterResult Execute(T page);
    }
}
