namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Marks a page of the mobile app: it renders through the mobile app page view, without the
    /// site's header and footer.
    /// </summary>
    public interface IMobileContent
    {
    }
}
