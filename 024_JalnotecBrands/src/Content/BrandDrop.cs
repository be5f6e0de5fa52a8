/*
 * Liquid template object carrying one brand's link URL, logo path and logo alt text.
 */
using DotLiquid;

namespace Jalnotec.Brands.Content
{
    public class BrandDrop : Drop
    {
        public string Url { get; set; }

        public string LogoPath { get; set; }

        public string LogoAltText { get; set; }
    }
}
