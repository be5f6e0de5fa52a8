namespace Jalnotec.ContentLibrary.Widgets
{
    using DotLiquid;

    /// <summary>
    /// Template data for one page link of a link list.
    /// </summary>
    public class PageLinkDrop : Drop
    {
        public string PageTitle { get; set; }

        public string Url { get; set; }
    }
}
