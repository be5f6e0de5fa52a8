namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Marks a vendor managed inventory page: its breadcrumb leaves out the home and my account
    /// pages.
    /// </summary>
    public interface IVmiContent
    {
    }
}
