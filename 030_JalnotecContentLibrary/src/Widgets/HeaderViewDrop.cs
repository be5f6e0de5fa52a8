/*
 * Liquid view model for the header: cart visibility, sign-out text and return URL, and search
 * path.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using DotLiquid;

    public class HeaderViewDrop : Drop
    {
        public bool DisplayCart { get; set; }

        public string SignOutText { get; set; }

        public string SignOutReturnUrl { get; set; }

        public string SearchPath { get; set; }
    }
}
