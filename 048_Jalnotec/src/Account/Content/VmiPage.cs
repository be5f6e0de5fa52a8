/*
 * Abstract base for VMI pages; derived types are targeted by the VmiPage filters.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Pages;

    public abstract class VmiPage : AuthenticatedContentPage
    {
        protected VmiPage()
        {
        }
    }
}
