/*
 * Two flush modes; Never is first, so it is the default value 0.
 */
namespace Jalnotec.Core.Interfaces.Data
{
    public enum FlushMode
    {
        Never,
        Auto
    }
}
