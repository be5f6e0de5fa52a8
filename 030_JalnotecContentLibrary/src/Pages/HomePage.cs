using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    /// <summary>
    /// This type represents the home page.
    /// </summary>
    [AllowedParents]
    [SkipContentPageUrlValidation]
    public class HomePage : ContentPage, ICreatableContent
    {
    }
}
