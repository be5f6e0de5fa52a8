/*
 * Defines an obsolete recently-viewed widget, its DotLiquid drop used as the view model, and the
 * preparer that fills that drop. Prepare creates a drop, fills it from the current page context
 * and the widget settings, and stores it on the widget as a per-request value. The drop says
 * whether the current page is a product detail page, whether the simplified setting is on, and
 * what notice to show, if any. Each drop also carries its own carousel id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DotLiquid;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Providers;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Widgets
{
    [Obsolete("This is replaced by the ProductCarousel widget with a Carousel Type of RecentlyViewed")]
    
    public class RecentlyViewed : ContentWidget
    {
        [TextContentField]
        public virtual string Title
        {
            get { return this.GetValue("Title", "Recently Viewed"); }
            set { this.SetValue("Title", value); }
        }

        
        public virtual RecentlyViewedDrop Drop
        {
            get { return this.GetPerRequestValue<RecentlyViewedDrop>(); }
            set { this.SetPerRequestValue(nameof(Drop), value); }
        }

    }
    
    [Obsolete]
    public class RecentlyViewedDrop : Drop
    {
        
        public bool IsProductDetailPage { get; set; }
        
        public bool Simplified { get; set; }
        
        /// <summary>
        /// A new GUID is assigned whenever a drop is created, so each prepared widget gets a
        /// distinct id.
        /// </summary>
        public Guid RecentlyViewedCarouselId { get; set; } = Guid.NewGuid();
        
        public string DisabledMessage { get; set; }
    }
    
    [Obsolete]
    public class RecentlyViewedPreparer : GenericPreparer<RecentlyViewed>
    {
        
        protected readonly WidgetsSettings WidgetsSettings;

        
        public RecentlyViewedPreparer(ITranslationLocalizer translationLocalizer, SecuritySettings securitySettings, WidgetsSettings widgetsSettings, IUrlHelper urlHelper)
            : base(translationLocalizer, securitySettings, urlHelper)
        {
            this.WidgetsSettings = widgetsSettings;
        }
        
        /// <summary>
        /// This overload leaves WidgetsSettings unassigned, and PopulateViewModel reads it.
        /// </summary>
        public RecentlyViewedPreparer(ITranslationLocalizer translationLocalizer)
            : base(translationLocalizer)
        {
        }
        
        /// <summary>
        /// The order is create, then populate, then attach, so the widget only ever holds a fully
        /// filled drop.
        /// </summary>
        public override void Prepare(RecentlyViewed contentItem)
        {
            RecentlyViewedDrop viewModel = this.CreateViewModel();
            this.PopulateViewModel(viewModel, contentItem);
            contentItem.Drop = viewModel;
        }
        
        protected virtual RecentlyViewedDrop CreateViewModel()
        {
            return new RecentlyViewedDrop();
        }
        
        protected virtual void PopulateViewModel(RecentlyViewedDrop model, RecentlyViewed breadcrumb)
        {
            var page = PageContext.Current.Page;
            // Matches on the text of the type's name, not on the type itself. Any page type whose
            // name contains "ProductDetailPage" counts, while a subclass with a different name
            // does not.
            model.IsProductDetailPage = page.GetType().Name.Contains("ProductDetailPage");
            model.Simplified = this.WidgetsSettings.RecentlyViewedSimplified;
            // Non-empty only while previewing and with RecentlyViewedEnabled false. In every other
            // mode, or when the setting is on, it is an empty string.
            model.DisabledMessage = (PageContext.Current.ContentMode == Core.Plugins.Content.ContentMode.Previewing) && !this.WidgetsSettings.RecentlyViewedEnabled ? "The setting 'Recently Viewed - Enabled' is currently false. No recently viewed products will be recorded or displayed until this setting is changed." : string.Empty;
        }
    }
}
