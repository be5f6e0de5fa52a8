namespace Jalnotec.ContentLibrary.Widgets
{
    /// <summary>
    /// Shows the current page's title as its heading (the theme's PageTitle view); only its CSS class
    /// is edited.
    /// </summary>
    public class PageTitle : ContentWidget
    {
    }
}
