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
    /// the top bar and main menu that the admin's shell renders around each screen.
    /// </summary>
    [DependencyName("Admin:Home"), AdminAuthorization]
    public class HomeController : Controller
    {
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;
        protected readonly IMainMenuProvider MainMenuProvider;

        public HomeController(IEntityDefinitionProvider entityDefinitionProvider, IMainMenuProvider mainMenuProvider)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
            this.MainMenuProvider = mainMenuProvider;
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult Index()
        {
            return this.PartialView("Home", this.GetHomeViewModel());
        }

        [ChildActionOnly]
        public ActionResult TopBar()
        {
            return this.PartialView("TopBar", this.GetHomeViewModel());
        }

        [ChildActionOnly]
        public ActionResult MainMenu()
        {
            return this.PartialView("MainMenu", this.MainMenuProvider.GetMainMenu());
        }

        private HomeViewModel GetHomeViewModel()
        {
            return new HomeViewModel(this.EntityDefinitionProvider.GetEntities(AdminContext.Current.UserProfile.UserName));
        }
    }
}
