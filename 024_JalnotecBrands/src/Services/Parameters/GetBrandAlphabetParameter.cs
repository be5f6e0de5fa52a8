/*
 * Request parameter for the brand alphabet, with no fields beyond ParameterBase.
 */
namespace Jalnotec.Brands.Services.Parameters
{
	using Jalnotec.Core.Services;

	public class GetBrandAlphabetParameter : ParameterBase
	{
	}
}
