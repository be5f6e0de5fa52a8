/*
 * Names the catalog page to load by its path, with three flags that stay false unless set after
 * construction.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Services;

    public class GetCatalogPageParameter : ParameterBase
    {
        /// <summary>
        /// Path is the only constructor input, and nothing checks it for null or empty.
        /// </summary>
        public GetCatalogPageParameter(string path)
        {
            this.Path = path;
        }

        public string Path { get; set; }

        public bool GetSubCategories { get; set; }

        public bool SetStructuredPageData { get; set; }

        public bool IsSeoCatalogCall { get; set; }
    }
}
