/*
 * Generation kinds with implicit values 0 to 3; default is Unknown.
 */
namespace Jalnotec.Core.Interfaces.EnumTypes
{
    public enum GenerationType
    {
        Unknown,
        Manual,
        NewContent,
        Rewrite
    }
}
