/*
 * Liquid template object holding the list of brands that a gallery renders.
 */
using System.Collections.Generic;
using DotLiquid;

namespace Jalnotec.Brands.Content
{
    public class BrandGalleryDrop : Drop
    {
        public IList<BrandDrop> BrandList { get; set; }
    }
}
