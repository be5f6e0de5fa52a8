/*
 * An error page that may only sit under ErrorPage. Its URL is fixed to the error route with code
 * 403, and assigned values are discarded.
 */
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages
{
    [AllowedParents(typeof(ErrorPage))]
    [SkipContentPageUrlValidation]
    public class ForbiddenErrorPage : ErrorPage
    {
        public override string Url
        {
            get
            {
                return "/Error?ErrorCode=403";
            }

            set
            { // Ignored
            }
        }
    }
}
