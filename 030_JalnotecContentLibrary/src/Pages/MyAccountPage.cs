/*
 * Content page type for My Account whose default CSS class is "ma-dashboard".
 */
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MyAccountPage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-dashboard";
    }
}
