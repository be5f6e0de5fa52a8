/*
 * Describes one navigation link and its nested child links. A link may target a route or a plain
 * URL, and it carries display flags, an image with alt text, a category and a free-form string
 * property bag.
 */
using System.Collections.Generic;
using System.Web.Routing;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Mvc
{
    public class NavLinkDto : IPropertiesDictionary
    {
        public virtual string LinkText { get; set; }

        public virtual string RouteName { get; set; }

        public virtual string Url { get; set; }

        public virtual RouteValueDictionary RouteValues { get; set; }

        public virtual IList<NavLinkDto> NavLinks { get; set; }

        public virtual bool IsSelected { get; set; }

        public virtual bool IsSearchTerm { get; set; }

        public virtual string SmallImagePath { get; set; }

        public virtual string AltText { get; set; }

        public virtual bool IsFeatured { get; set; }

        public virtual string LinkTextOptional { get; set; }

        public virtual System.Guid CategoryId { get; set; }

        public virtual Category Category { get; set; }

        /// <summary>
        /// Any non-null RouteValues counts as having a URL, even when Url is blank. Without route
        /// values, a non-blank Url is required. RouteName alone is not considered.
        /// </summary>
        public bool HasUrl()
        {
            if (this.RouteValues == null)
            {
                return !this.Url.IsBlank();
            }

            return true;
        }

        /// <summary>
        /// Starts as an empty dictionary so callers can add entries without a null check.
        /// </summary>
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }
}
