using AutoMapper;
using Jalnotec.Data.Entities;

namespace Jalnotec.Configurator.Models
{
	/// <summary>
	/// AutoMapper maps from the data entities to the configurator models.
	/// </summary>
	public class ConfiguratorMapperProfile : Profile
	{
		protected override void Configure()
		{
			// ConfigurationPages is ignored, so the mapped model has no pages from this map. They
			// must be filled separately after mapping.
			CreateMap<Configuration, ConfigurationModel>()
			             .ForMember(x => x.ConfigurationPages, y => y.Ignore());

			CreateMap<ConfigurationPage, ConfigurationPageModel>();

			CreateMap<ConfigurationOption, ConfigurationOptionModel>();
		}
	}
}
