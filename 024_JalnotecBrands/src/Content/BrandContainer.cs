/*
 * Brand detail page widget whose ContainerId gets a fresh Guid each time an instance is
 * constructed.
 */
using System;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
    [AllowedParents(typeof(BrandDetailPage))]
    public class BrandContainer : ContentWidget
    {
        public Guid ContainerId { get; set; } = Guid.NewGuid();
    }
}
