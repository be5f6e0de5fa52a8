using System.Linq;
using AutoMapper;
using Jalnotec.Data.Entities;

namespace Jalnotec.Configurator.Models
{
	/// <summary>
	/// AutoMapper maps from the data entities to the configurator models.
	/// </summary>
	public class ConfiguratorMapperProfile : Profile
	{
		public ConfiguratorMapperProfile()
		{
			// ConfigurationPages is ignored, so the mapped model has no pages from this map. They
			// must be filled separately after mapping.
			CreateMap<Configuration, ConfigurationModel>()
			             .ForMember(x => x.ConfigurationPages, y => y.Ignore());

			// The entity holds only an option's ParentId: the option of the same page with that id is its parent.
			CreateMap<ConfigurationPage, ConfigurationPageModel>()
			             .AfterMap((source, page) =>
			             {
				             foreach (var option in page.ConfigurationOptions)
				             {
					             option.ParentConfigurationOption = page.ConfigurationOptions.FirstOrDefault(o => o.Id == option.ParentId);
				             }
			             });

			CreateMap<ConfigurationOption, ConfigurationOptionModel>();
		}
	}
}
