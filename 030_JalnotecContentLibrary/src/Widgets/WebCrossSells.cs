/*
 * Declares an empty widget type, marked obsolete in favour of the product carousel widget.
 */
using System;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Widgets
{
    [Obsolete("This is replaced by the ProductCarousel widget with a Carousel Type of WebCrossSells")]
    
    public class WebCrossSells : ContentWidget
    {
    }
}
