/*
 * Base model for pages that adds SEO, navigation and layout fields to ContentItemModel. Title
 * always derives from DisplayName. DisallowInRobotsTxt and DisallowFromSiteSearch always report
 * true unless a subclass overrides them. All three ignore assignments.
 */
namespace Jalnotec.WebFramework.Content
{
    using System.ComponentModel.DataAnnotations;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Content;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Attributes;

    public abstract class AbstractPage : ContentItemModel, IPage
    {
        [SharedField]
        public virtual string Title
        {
            // The getter returns Name, or the runtime class name when Name is blank, and the empty
            // setter discards any assigned value.
            get
            {
                return this.DisplayName();
            }
            set
            {
            }
        }

        [SharedField]
        public virtual string PageTitle { get; set; }

        [SharedField]
        public virtual string MetaDescription { get; set; }

        [SharedField]
        public virtual string MetaKeywords { get; set; }

        public virtual string CanonicalUrl { get; set; }

        /// <summary>
        /// Manually sets the next url for this page.
        /// </summary>
        public virtual string NextUrl { get; set; }

        /// <summary>
        /// Manually sets the previous url for this page.
        /// </summary>
        public virtual string PreviousUrl { get; set; }

        public virtual bool HideHeader { get; set; }

        public virtual bool HideFooter { get; set; }

        [SharedField]
        public virtual bool DisallowInRobotsTxt
        {
            // The value is fixed at true and writes are discarded, so a page type must override
            // this property to be allowed in robots.txt.
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always true with a no-op setter; subclasses must override to appear jalnotec search.
        /// </summary>
        [SharedField]
        public virtual bool DisallowFromSiteSearch
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [SharedField]
        public virtual bool ExcludeFromNavigation { get; set; }

        public virtual string NavigationView { get; set; }
    }
}
