/*
 * Turns one configuration option into HTML, CSS and JavaScript by copying its settings into a view
 * model and rendering a partial Razor view from the configurator system resources folder. Each
 * Generate method builds a fresh controller context for the renderer, calls PrepareViewModel, and
 * then picks a view name. HTML and CSS views are chosen by the option's Type, with number and date
 * options sharing the text views, while every type uses the same JavaScript view. The path helper
 * turns a short view name into a full application-relative .cshtml path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using Jalnotec.Configurator.Content;
using Jalnotec.Configurator.Controllers;
using Jalnotec.Configurator.Models;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Configurator;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Configurator.Generators
{
    public class ConfigurationOptionOutputGenerator : IConfiguratorOutputGenerator<ConfigurationOptionModel>, IDependency
    {
        public virtual string GenerateHtml(ConfigurationOptionModel configurationOption)
        {
            var viewRenderer = new ViewRenderer(ViewRenderer.CreateController<ConfiguratorController>().ControllerContext);
            var model = this.PrepareViewModel(configurationOption);
            // The view name defaults to the type appended to a prefix, so a "ComboBox" option
            // renders "_ConfigurationOptionComboBox", and any type not listed below uses its own
            // name the same way.
            var viewName = "_ConfigurationOption" + configurationOption.Type;
            switch (configurationOption.Type)
            {
                case "ComboBox":
                    // Optional combo boxes get an entry with an empty value and the text
                    // "(Select)" at index 0, so an empty value can be chosen. The insert changes
                    // only the view model's list, which PrepareViewModel builds as a new list.
                    if (!configurationOption.IsRequired)
                    {
                        model.SelectionList.Insert(0, new SelectListItem { Text = "(Select)", Value = string.Empty });
                    }

                    break;
                case "Number":
                    viewName = "_ConfigurationOptionText";
                    break;
                case "Date":
                    viewName = "_ConfigurationOptionText";
                    break;
                // The mapped name capitalizes "Configuration" where the type does not, so this
                // case cannot use the default name.
                case "SubconfigurationPart":
                    viewName = "_ConfigurationOptionSubConfigurationPart";
                    break;
            }

            return viewRenderer.RenderPartialView(this.ConvertToSystemResourcePath(viewName), model);
        }

        public virtual string GenerateCss(ConfigurationOptionModel configurationOption)
        {
            var viewRenderer = new ViewRenderer(ViewRenderer.CreateController<ConfiguratorController>().ControllerContext);
            var model = this.PrepareViewModel(configurationOption);
            // This follows the same mapping as GenerateHtml with a "Css" suffix. Combo boxes need
            // no special case here, so a "ComboBox" option renders
            // "_ConfigurationOptionComboBoxCss".
            var viewName = "_ConfigurationOption" + configurationOption.Type + "Css";
            switch (configurationOption.Type)
            {
                case "Number":
                    viewName = "_ConfigurationOptionTextCss";
                    break;
                case "Date":
                    viewName = "_ConfigurationOptionTextCss";
                    break;
                case "SubconfigurationPart":
                    viewName = "_ConfigurationOptionSubConfigurationPartCss";
                    break;
            }

            return viewRenderer.RenderPartialView(this.ConvertToSystemResourcePath(viewName), model);
        }

        public virtual string GenerateJavaScript(ConfigurationOptionModel configurationOption)
        {
            var viewRenderer = new ViewRenderer(ViewRenderer.CreateController<ConfiguratorController>().ControllerContext);
            var model = this.PrepareViewModel(configurationOption);
            // Every option type uses this one view, which receives the type and the script fields
            // through the model.
            return viewRenderer.RenderPartialView(this.ConvertToSystemResourcePath("_ConfigurationOptionJavaScript"), model);
        }

        public virtual ConfigurationOptionViewModel PrepareViewModel(ConfigurationOptionModel configurationOption)
        {
            // When HtmlFriendlyName is blank, the name falls back to Sequence formatted with the
            // invariant culture, so sequence 7 gives "7". IsFixedPosition is true when either
            // coordinate is above zero, so X=0,Y=15 is fixed while 0,0 is not. Selection entries
            // are projected into new SelectListItem objects, with display text going to Text and
            // value going to Value.
            return new ConfigurationOptionViewModel
            {
                Type = configurationOption.Type,
                Name = configurationOption.HtmlFriendlyName.IsBlank()
                ? configurationOption.Sequence.ToString(CultureInfo.InvariantCulture)
                : configurationOption.HtmlFriendlyName,
                Description = configurationOption.Description,
                Value = configurationOption.DefaultValue,
                LabelValue = configurationOption.LabelValue,
                ToolTip = configurationOption.ToolTip,
                SelectionList = new List<SelectListItem>(configurationOption.GetSelectionList().Select(
                    s => new SelectListItem
                    {
                        Text = s.SelectionListDisplay,
                        Value = s.SelectionListValue
                    })),
                IsVisible = configurationOption.IsVisible,
                IsRequired = configurationOption.IsRequired,
                IsFixedPosition = (configurationOption.XPosition > 0) || (configurationOption.YPosition > 0),
                YPosition = configurationOption.YPosition,
                XPosition = configurationOption.XPosition,
                Height = configurationOption.Height,
                Width = configurationOption.Width,
                TextMinLength = configurationOption.TextMinLength,
                TextMaxLength = configurationOption.TextMaxLength,
                TextCharacterType = configurationOption.TextCharacterType,
                TextValidEntryList = configurationOption.TextValidEntryList,
                TextIsMultiline = configurationOption.TextIsMultiline,
                NumberMinValue = configurationOption.NumberMinValue,
                NumberMaxValue = configurationOption.NumberMaxValue,
                NumberDecimals = configurationOption.NumberDecimals,
                DateCheckRange = configurationOption.DateCheckRange,
                DateMaxDaysBack = configurationOption.DateMaxDaysBack,
                DateMaxDaysForward = configurationOption.DateMaxDaysForward,
                ContainerFileType = configurationOption.ContainerFileType,
                ContainerFileLocation = configurationOption.ContainerFileLocation,
                RadioButtonOrientation = configurationOption.RadioButtonOrientation,
                ComboMultiSelect = configurationOption.ComboMultiSelect,
                SubconfigurationPartNumber = configurationOption.SubconfigurationPartNumber,
                ScriptPromptWhen = configurationOption.ScriptPromptWhen,
                ScriptOnEntry = configurationOption.ScriptOnEntry,
                ScriptOnLeave = configurationOption.ScriptOnLeave
            };
        }

        /// <summary>
        /// Builds an application-relative path, so "_ConfigurationOptionTextCss" becomes
        /// "~/SystemResources/Views/Configurator/_ConfigurationOptionTextCss.cshtml".
        /// </summary>
        private string ConvertToSystemResourcePath(string viewName)
        {
            return "~/SystemResources/Views/Configurator/" + viewName + ".cshtml";
        }
    }
}
