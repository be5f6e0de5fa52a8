namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Marks a page that renders as navigation only (the action result handler renders it through
    /// the NavigationOnly view).
    /// </summary>
    public interface INavigationPage
    {
    }
}
