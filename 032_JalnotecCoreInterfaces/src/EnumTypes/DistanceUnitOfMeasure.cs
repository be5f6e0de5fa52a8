/*
 * Two distance measurement systems; Imperial is implicitly 0, the default.
 */
namespace Jalnotec.Core.Interfaces.EnumTypes
{
    public enum DistanceUnitOfMeasure
    {
        Imperial,
        Metric
    }
}
