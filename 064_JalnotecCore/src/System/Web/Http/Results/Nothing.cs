/*
 * Declares an empty public class that has no members.
 */
namespace System.Web.Http.Results
{
    public class Nothing
    {
    }
}
