/*
 * A contract exposing a single settable string Value, whose format each implementer decides.
 */
namespace Jalnotec.Data.Entities
{
    public interface IPageModelContainer
    {
        string Value { get; set; }
    }
}
