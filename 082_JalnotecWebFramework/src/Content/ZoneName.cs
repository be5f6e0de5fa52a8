namespace Jalnotec.WebFramework.Content
{
    /// <summary>
    /// The names of the zones that the theme's page templates and widget views declare
    /// (<c>[% zone 'Content' %]</c>), as the page creators put their widgets in them.
    /// </summary>
    public static class ZoneName
    {
        public const string Content = "Content";

        public const string TopContent = "TopContent";
    }

    /// <summary>
    /// The page's regions under their older name; the same zones as <see cref="ZoneName"/>.
    /// </summary>
    public static class MasterContentRegions
    {
        public const string Content = ZoneName.Content;
    }
}
