namespace Jalnotec.Admin
{
    using System.Web.Mvc;

    /// <summary>
    /// The admin's MVC area: admin/{controller}/{action}, whose controllers the controller factory
    /// finds by their "Admin:" dependency names (area "Admin" with controller "HelpMenu" is
    /// "admin:helpmenu"); /admin alone is the console's home, the main menu's "Dashboard", and
    /// admin/signin and admin/noaccess, where the program sends a browser to sign in, are the home's pages.
    /// </summary>
    public class AdminAreaRegistration : AreaRegistration
    {
        public override string AreaName => "Admin";

        public override void RegisterArea(AreaRegistrationContext context)
        {
            context.MapRoute("Admin_home", "admin/{action}", new { controller = "Home" }, new { action = "signin|noaccess" });
            context.MapRoute("Admin_default", "admin/{controller}/{action}", new { controller = "Home", action = "Index" });
        }
    }
}
