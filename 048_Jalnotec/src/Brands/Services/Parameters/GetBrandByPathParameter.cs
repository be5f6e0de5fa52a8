/*
 * Carries the path used to look up a brand. The constructor takes it up front, though Path stays
 * settable.
 */
namespace Jalnotec.Brands.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetBrandByPathParameter : ParameterBase
    {
        public GetBrandByPathParameter(string path)
        {
            Path = path;
        }

        public string Path { get; set; }
    }
}
