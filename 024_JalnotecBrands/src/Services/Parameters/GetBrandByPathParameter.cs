/*
 * Request parameter carrying the path by which a brand is looked up, set through the constructor.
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
