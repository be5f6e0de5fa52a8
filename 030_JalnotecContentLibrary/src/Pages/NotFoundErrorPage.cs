/*
 * A 404 page placed under an ErrorPage. Its Url is fixed and ignores writes, so URL validation is
 * skipped, and caching is always off.
 */
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages {
    [AllowedParents(typeof(ErrorPage))]
    [SkipContentPageUrlValidation]
    public class NotFoundErrorPage : ErrorPage {
        public override string Url {
            get => "/Error?ErrorCode=404";
            set {
                // Do nothing
            }
        }

        public override bool DisableCache => true;
    }
}
