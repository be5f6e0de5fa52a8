/*
 * Holds a path string to look up and a GetSubCategories flag; the constructor sets only Path.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetCategoryByPathParameter : ParameterBase
    {
        public GetCategoryByPathParameter(string path)
        {
            this.Path = path;
        }

        public string Path { get; set; }

        public bool GetSubCategories { get; set; }
    }
}
