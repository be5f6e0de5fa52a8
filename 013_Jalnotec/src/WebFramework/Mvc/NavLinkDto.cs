/*
 * Navigation link model that can nest through NavLinks into a menu tree. A link targets either
 * RouteName with RouteValues or a literal Url, and Properties starts as an empty dictionary for
 * extra values.
 */
using System.Collections.Generic;
using System.Web.Routing;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.WebFramework.Mvc
{
    using System;

    public class NavLinkDto : IPropertiesDictionary
    {
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();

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

        public virtual Guid CategoryId { get; set; }

        public virtual ICategory Category { get; set; }

        /// <summary>
        /// True when RouteValues is set, even with a blank Url, or when Url is not blank. With both
        /// missing it returns false.
        /// </summary>
        public bool HasUrl()
        {
            return (this.RouteValues != null) || !this.Url.IsBlank();
        }
    }
}
