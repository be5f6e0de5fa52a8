/*
 * Six boost modes used by search functions and by function-score queries.
 */
namespace Jalnotec.Search.Shared.Model
{
    public enum FunctionBoostMode
    {
        Multiply,
        Replace,
        Sum,
        Average,
        Max,
        Min
    }
}
