/*
 * Serves the CSS, HTML and JavaScript generated from a stored configuration page as plain content.
 * Each action rejects an empty id with a text prompt, then calls SiteContext.AllowForAdmin. It
 * then loads the ConfigurationPage entity through the unit of work's repository, maps it with
 * AutoMapper to ConfigurationPageModel and returns the matching Generate method's output. The unit
 * of work is created once in the constructor and shared by all three actions.
 */
using System;
using System.Web.Mvc;
using AutoMapper;
using Jalnotec.Admin.Attributes;
using Jalnotec.Configurator.Models;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Controllers
{
    [DependencyName("Admin:ConfigurationPage")]
    [AdminAuthorization]
    public class ConfigurationPageController : Controller
    {
        #region Constructor

        public ConfigurationPageController(IUnitOfWorkFactory unitOfWorkFactory, IPerRequestCacheManager perRequestCacheManager)
        {
            this.PerRequestCacheManager = perRequestCacheManager;
            // The unit of work is taken from the factory once per controller instance, so every
            // action on this instance reads through the same one.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }
        #endregion

        #region Properties

        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly IUnitOfWork UnitOfWork;
        #endregion

        [HttpGet]
        public ActionResult GenerateCss(Guid configurationPageId)
        {
            // An empty id means the page has not been saved yet, so a text prompt is returned
            // instead of generated output and no lookup is made.
            if (configurationPageId == Guid.Empty)
            {
                return Content("Save Configuration Page to View Generated Output");
            }

            SiteContext.AllowForAdmin();

            // The generator is called on the mapped model, so the output reflects only what the
            // mapping copies from the stored entity.
            var configuratorPage = Mapper.Map<ConfigurationPageModel>(UnitOfWork.GetRepository<ConfigurationPage>().Get(configurationPageId));

            return Content(configuratorPage.GenerateCss());
        }

        public ActionResult GenerateHtml(Guid configurationPageId)
        {
            if (configurationPageId == Guid.Empty)
            {
                return Content("Save Configuration Page to View Generated Output");
            }
            SiteContext.AllowForAdmin();

            var configuratorPage = Mapper.Map<ConfigurationPageModel>(UnitOfWork.GetRepository<ConfigurationPage>().Get(configurationPageId));

            return Content(configuratorPage.GenerateHtml());
        }

        public ActionResult GenerateJavaScript(Guid configurationPageId)
        {
            if (configurationPageId == Guid.Empty)
            {
                return Content("Save Configuration Page to View Generated Output");
            }

            SiteContext.AllowForAdmin();

            var configuratorPage = Mapper.Map<ConfigurationPageModel>(UnitOfWork.GetRepository<ConfigurationPage>().Get(configurationPageId));

            return Content(configuratorPage.GenerateJavaScript());
        }
    }
}
