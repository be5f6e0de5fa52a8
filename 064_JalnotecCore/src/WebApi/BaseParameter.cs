/*
 * Empty abstract base with only a protected constructor, so only derived types can be
 * instantiated.
 */
namespace Jalnotec.Core.WebApi
{
    public abstract class BaseParameter
    {
        protected BaseParameter()
        {
        }
    }
}
