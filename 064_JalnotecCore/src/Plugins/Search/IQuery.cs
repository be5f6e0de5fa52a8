/*
 * Pairs an untyped query object with a settable Not flag.
 */
namespace Jalnotec.Core.Plugins.Search
{
    public interface IQuery
    {
        object Query { get; set; }

        bool Not { get; set; }
    }
}
