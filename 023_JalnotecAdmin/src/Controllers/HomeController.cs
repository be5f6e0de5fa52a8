namespace Jalnotec.Admin.Controllers
{
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Providers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// The console's home (written from its views, Areas/Admin/Views/Home): the dashboard at /admin, and
    /// the top bar and main menu that the admin's shell renders around each screen; and, with no sign-in, the
    /// sign-in page and the page of a user with no console role (admin/signin, admin/noaccess).
    /// </summary>
    [DependencyName("Admin:Home")]
    public class HomeController : Controller
    {
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;
        protected readonly IMainMenuProvider MainMenuProvider;

        public HomeController(IEntityDefinitionProvider entityDefinitionProvider, IMainMenuProvider mainMenuProvider)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
            this.MainMenuProvider = mainMenuProvider;
        }

        [AdminAuthorization, ReturnIndexForNonAjaxRequests]
        public ActionResult Index()
        {
            return this.PartialView("Home", this.GetHomeViewModel());
        }

        [AdminAuthorization, ChildActionOnly]
        public ActionResult TopBar()
        {
            return this.PartialView("TopBar", this.GetHomeViewModel());
        }

        [AdminAuthorization, ChildActionOnly]
        public ActionResult MainMenu()
        {
            return this.PartialView("MainMenu", this.MainMenuProvider.GetMainMenu());
        }

        public ActionResult SignIn()
        {
            return this.View("SignIn");
        }

        public ActionResult NoAccess()
        {
            return this.View("NoAccess");
        }

        private HomeViewModel GetHomeViewModel()
        {
            return new HomeViewModel(this.EntityDefinitionProvider.GetEntities(AdminContext.Current.UserProfile.UserName));
        }
    }
}
