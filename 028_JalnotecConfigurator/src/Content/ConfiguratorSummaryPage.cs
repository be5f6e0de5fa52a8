/*
 * Defines the summary counterpart of the configurator page: a content page allowed only under a
 * home page, hidden from navigation and not cached, whose summary view model is read and written
 * through per-request values under the key "ConfiguratorSummaryModel". The creator saves one
 * instance named "Configurator Summary".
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
    public class ConfiguratorSummaryPage : AbstractPage, ICreatableContent
    {
        public override bool ExcludeFromNavigation
        {
            get => true;
            set
            {
            }
        }

        public virtual ConfiguratorSummaryViewModel ConfiguratorSummaryModel
        {
            get => this.GetPerRequestValue<ConfiguratorSummaryViewModel>("ConfiguratorSummaryModel");
            set => this.SetPerRequestValue("ConfiguratorSummaryModel", value);
        }

        public override bool DisableCache => true;
    }

    public class ConfiguratorSummaryPageCreator : AbstractContentCreator<ConfiguratorSummaryPage>
    {
        protected override ConfiguratorSummaryPage Create()
        {
            // The timestamp is taken before the page is initialized and is then passed to SaveItem
            // along with it.
            var rightNow = DateTimeProvider.Current.Now;
            var page = InitializePage<ConfiguratorSummaryPage>(null, string.Empty);
            page.Name = "Configurator Summary";
            this.SaveItem(page, rightNow);
            return page;
        }
    }
}
