/*
 * Names where in an HTML document a resource is placed: head, body start or body end.
 */
namespace Jalnotec.Data.Entities
{
    public enum DocumentPlacement
    {
        Head,

        BodyStart,

        BodyEnd
    }
}
