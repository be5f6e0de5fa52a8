/*
 * An empty class that declares no members or behaviour of its own.
 */
namespace Jalnotec.Search.Shared.Field.Property
{
    public class SearchPropertyAttributeBase
    {
    }
}
