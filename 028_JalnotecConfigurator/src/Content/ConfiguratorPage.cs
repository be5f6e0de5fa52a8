/*
 * Defines a content page that may sit only under a home page, stays out of navigation and caching,
 * and carries a configurator view model for the current request, along with a creator that builds
 * and saves one instance named "Configurator".
 */
using Jalnotec.Common.Providers;
using Jalnotec.Configurator.Models;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Configurator.Content
{
    [AllowedParents(typeof(HomePage))]
    public class ConfiguratorPage : AbstractPage, ICreatableContent
    {
        /// <summary>
        /// The getter always returns true and the setter discards any assigned value, so the page
        /// cannot be put back into navigation.
        /// </summary>
        public override bool ExcludeFromNavigation
        {
            get => true;
            set
            {
            }
        }

        public virtual ConfiguratorViewModel ConfiguratorModel
        {
            get => this.GetPerRequestValue<ConfiguratorViewModel>("ConfiguratorModel");
            set => this.SetPerRequestValue("ConfiguratorModel", value);
        }

        public override bool DisableCache => true;
    }

    public class ConfiguratorPageCreator : AbstractContentCreator<ConfiguratorPage>
    {
        protected override ConfiguratorPage Create()
        {
            var rightNow = DateTimeProvider.Current.Now;
            var page = InitializePage<ConfiguratorPage>(null, string.Empty);
            page.Name = "Configurator";
            this.SaveItem(page, rightNow);
            return page;
        }
    }
}
