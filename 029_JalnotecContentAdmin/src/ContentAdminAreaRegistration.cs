namespace Jalnotec.ContentAdmin
{
    using System.Web.Mvc;

    /// <summary>
    /// The content admin's MVC area: contentadmin/{controller}/{action}, whose controllers the
    /// controller factory finds by their "ContentAdmin:" dependency names ("contentadmin:tree").
    /// </summary>
    public class ContentAdminAreaRegistration : AreaRegistration
    {
        public override string AreaName => "ContentAdmin";

        public override void RegisterArea(AreaRegistrationContext context)
        {
            context.MapRoute("ContentAdmin_default", "contentadmin/{controller}/{action}", new { action = "Index" });
        }
    }
}
