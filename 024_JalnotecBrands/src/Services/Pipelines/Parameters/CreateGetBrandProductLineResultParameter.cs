/*
 * Pipeline input for building one product line result from its brand, the product line entity, a
 * language and the custom-property flag.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Pipelines.Parameters
{
	public class CreateGetBrandProductLineResultParameter : PipeParameterBase
	{
		public Language Language { get; set; }

		public Brand Brand { get; set; }

		public ProductLine ProductLine { get; set; }

		public bool GetCustomProperties { get; set; }
	}
}
