using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    /// <summary>
    /// This type represents a general page that is displayed on unhandled exceptions.
    /// </summary>
    [AllowedParents(typeof(HomePage))]
    [SkipContentPageUrlValidation]
    public class ErrorPage : ContentPage, ICreatableContent
    {
        /// <summary>
        /// Gets or sets the url.
        /// </summary>
        public override string Url
        {
            get
            {
                // Fixed URL; this is why the type carries SkipContentPageUrlValidation.
                return "/Error";
            }

            // Assignments are discarded so saved data cannot change the fixed URL.
            set
            { // Ignored
            }
        }
    }
}
