/*
 * Renders one configuration page by generating each of its options in Sequence order, collecting
 * their output into a page view model, and wrapping that output in a page-level partial view.
 * PrepareViewModel supplies the page identity, title, skip flags and scripts for all three
 * outputs. The three methods filter differently: the HTML pass can leave options out based on
 * their parent's visibility, while the CSS and JavaScript passes cover every option.
 */
using System.Linq;
using Jalnotec.Configurator.Controllers;
using Jalnotec.Configurator.Models;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Configurator;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Configurator.Generators
{
    public class ConfigurationPageOutputGenerator : IConfiguratorOutputGenerator<ConfigurationPageModel>, IDependency
    {
        public virtual string GenerateHtml(ConfigurationPageModel configurationPage)
        {
            var viewRenderer = new ViewRenderer(ViewRenderer.CreateController<ConfiguratorController>().ControllerContext);
            var model = PrepareViewModel(configurationPage);
            foreach (var configurationOption in configurationPage.ConfigurationOptions.OrderBy(co => co.Sequence))
            {
                // An option without a ParentId is always rendered. An option with a parent is
                // rendered only when that parent is visible, regardless of the option's own
                // IsVisible, which is still passed on to its view.
                if (!configurationOption.ParentId.HasValue || (configurationOption.ParentConfigurationOption.IsVisible))
                {
                    model.ConfigurationOptionsHtmlOutput += configurationOption.GenerateHtml();
                }
            }

            return viewRenderer.RenderPartialView(ConvertToSystemResourcePath("_ConfigurationPage"), model);
        }

        public virtual string GenerateCss(ConfigurationPageModel configurationPage)
        {
            var viewRenderer = new ViewRenderer(ViewRenderer.CreateController<ConfiguratorController>().ControllerContext);
            var model = PrepareViewModel(configurationPage);
            foreach (var configurationOption in configurationPage.ConfigurationOptions.OrderBy(co => co.Sequence))
            {
                // MaxHeight ends as the largest bottom edge. Options at Y=10,H=20 and Y=50,H=5
                // raise it to 30 and then to 55, and the page view receives 55.
                if ((configurationOption.YPosition + configurationOption.Height) > model.MaxHeight)
                {
                    model.MaxHeight = configurationOption.YPosition + configurationOption.Height;
                }

                // CSS is emitted for every option, including any whose HTML was skipped.
                model.ConfigurationOptionsCssOutput += configurationOption.GenerateCss();
            }

            return viewRenderer.RenderPartialView(ConvertToSystemResourcePath("_ConfigurationPageCss"), model);
        }

        public virtual string GenerateJavaScript(ConfigurationPageModel configurationPage)
        {
            var viewRenderer = new ViewRenderer(ViewRenderer.CreateController<ConfiguratorController>().ControllerContext);
            var model = PrepareViewModel(configurationPage);

            // Generate the JavaScript for each of the questions.
            model.ConfigurationOptionsJavaScriptOutput = configurationPage.ConfigurationOptions.OrderBy(co => co.Sequence).Aggregate(string.Empty, (current, configurationOption) => current + configurationOption.GenerateJavaScript());

            return viewRenderer.RenderPartialView(ConvertToSystemResourcePath("_ConfigurationPageJavaScript"), model);
        }

        public virtual ConfigurationPageViewModel PrepareViewModel(ConfigurationPageModel configurationPage)
        {
            // The page key joins the configuration's HtmlFriendlyNameAndRevision and the page
            // number with an underscore, so "Door_2" on page 3 gives "Door_2_3".
            return new ConfigurationPageViewModel
            {
                ConfigurationPageId = configurationPage.Id,
                ConfigurationPageNumber = configurationPage.PageNumber,
                ConfigurationPageKey = configurationPage.Configuration.HtmlFriendlyNameAndRevision + "_" + configurationPage.PageNumber,
                ConfigurationPageTitle = configurationPage.PageTitle,
                SkipIfNoInputs = configurationPage.SkipIfNoInputs,
                SkipScriptsIfNoInputs = configurationPage.SkipScriptsIfNoInputs,
                ScriptPromptWhen = configurationPage.ScriptPromptWhen,
                ScriptOnEntry = configurationPage.ScriptOnEntry,
                ScriptPassFail = configurationPage.ScriptPassFail,
                ScriptOnLeave = configurationPage.ScriptOnLeave
            };
        }

        /// <summary>
        /// This uses the same path scheme as the option generator, so page and option views come
        /// from one folder.
        /// </summary>
        private string ConvertToSystemResourcePath(string viewName)
        {
            return "~/SystemResources/Views/Configurator/" + viewName + ".cshtml";
        }
    }
}
