/*
 * Returns the help links for an admin page as camel-cased JSON, answering GET requests. For URLs
 * starting with "data/", it splits the path to get a form name and an optional key. It then looks
 * up the form and asks the help link service for links tied to that form's entity definition and
 * to a list or detail view. Other URLs go to the service with empty form details and no view type.
 * Both branches pass the version from BraretiaVersion.GetVersion().
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.FormBuilder;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.HelpLinks;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Admin.Controllers
{
    [DependencyName("Admin:HelpMenu")]
    [AdminAuthorization]
    public class HelpMenuController : Controller
    {
        protected readonly IHelpLinkService HelpLinkService;
        protected readonly IFormRepository FormRepository;

        public HelpMenuController(IHelpLinkService helpLinkService, IFormRepository formRepository)
        {
            this.HelpLinkService = helpLinkService;
            this.FormRepository = formRepository;
        }

        [HttpGet]
        public ActionResult GetHelpLinks(string url = "", string activeTab = "")
        {
            IEnumerable<HelpMenuLink> helpLinks = null;
            if (url.StartsWith("data/"))
            {
                var urlArray = url.Split('/');
                // For the bare URL "data/", the split gives ["data", ""], so an empty form name is
                // looked up.
                var formName = urlArray[1];
                // Only a three-segment URL counts as a detail view; "data/orders/5" gives Detail, and
                // "data/orders" or any longer path gives List.
                var primaryKey = urlArray.Length == 3 ? urlArray[2] : null;
                var form = FormRepository.GetByName(formName);
                var viewTypeEnum = primaryKey == null ? ViewTypeEnum.List : ViewTypeEnum.Detail;
                // The null-conditional passes a null entity definition name when the repository
                // finds no form for the name.
                helpLinks = HelpLinkService.GetHelpLinks(form?.EntityDefinitionName, formName, url, viewTypeEnum, activeTab, BraretiaVersion.GetVersion());
            }
            else
            {
                // Non-data URLs carry no view type, so the service gets null rather than List or
                // Detail.
                helpLinks = HelpLinkService.GetHelpLinks(string.Empty, string.Empty, url, null, string.Empty, BraretiaVersion.GetVersion());
            }
            return new JsonCamelCaseResult(helpLinks, JsonRequestBehavior.AllowGet);
        }
    }
}
