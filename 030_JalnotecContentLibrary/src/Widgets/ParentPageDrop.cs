namespace Jalnotec.ContentLibrary.Widgets
{
    using DotLiquid;

    /// <summary>
    /// Template data for one parent page of the breadcrumb.
    /// </summary>
    public class ParentPageDrop : Drop
    {
        public string Title { get; set; }

        public string Url { get; set; }

        public string CssClass { get; set; }
    }
}
