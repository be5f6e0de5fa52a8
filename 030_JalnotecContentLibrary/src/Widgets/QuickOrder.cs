namespace Jalnotec.ContentLibrary.Widgets
{
    using Jalnotec.WebFramework.Content;

    /// <summary>
    /// The quick order panel that the my account page's dashboard holds; it has only the
    /// fields every widget has.
    /// </summary>
    public class QuickOrder : ContentWidget
    {
    }
}
