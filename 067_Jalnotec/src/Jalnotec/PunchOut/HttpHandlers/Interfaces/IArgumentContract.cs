/*
 * A null-check contract that returns itself, so checks can be chained.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IArgumentContract
    {
        IArgumentContract AssertNotNull<T>(T item, string name) where T : class;
    }
}
