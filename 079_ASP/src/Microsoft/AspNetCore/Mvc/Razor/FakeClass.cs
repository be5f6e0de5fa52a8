/*
 * Declares one empty public class with no members in this namespace.
 */
namespace Microsoft.AspNetCore.Mvc.Razor
{
    public class FakeClass
    {
    }
}
