/*
 * A Razor view engine that removes every ".vbhtml" entry from all six master, partial and view
 * location lists it inherits, for both areas and non-areas. View lookups therefore probe only the
 * remaining formats.
 */
using System.Linq;
using System.Web.Mvc;

namespace Jalnotec.WebFramework.Mvc
{
    public class CSharpRazorViewEngine : RazorViewEngine
    {
        public CSharpRazorViewEngine()
        {
            this.AreaMasterLocationFormats = FilterViewPaths(this.AreaMasterLocationFormats);
            this.AreaPartialViewLocationFormats = FilterViewPaths(this.AreaPartialViewLocationFormats);
            this.AreaViewLocationFormats = FilterViewPaths(this.AreaViewLocationFormats);
            this.MasterLocationFormats = FilterViewPaths(this.MasterLocationFormats);
            this.PartialViewLocationFormats = FilterViewPaths(this.PartialViewLocationFormats);
            this.ViewLocationFormats = FilterViewPaths(this.ViewLocationFormats);
        }

        /// <summary>
        /// The suffix test ignores case, so ".VBHTML" entries are dropped too. The filtered array
        /// replaces the inherited list.
        /// </summary>
        private static string[] FilterViewPaths(string[] viewPaths)
        {
            return viewPaths.Where(o => !o.EndsWithIgnoreCase(".vbhtml")).ToArray();
        }
    }
}
