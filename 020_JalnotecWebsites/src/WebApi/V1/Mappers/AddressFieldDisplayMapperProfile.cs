/*
 * Registers AutoMapper maps from the address field display DTO and its collection DTO to their API
 * models, matching members by name by convention.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    using AutoMapper;
    using Jalnotec.Websites.Services.Dtos;
    using Jalnotec.Websites.WebApi.V1.ApiModels;

    public class AddressFieldDisplayMapperProfile : Profile
    {
        public AddressFieldDisplayMapperProfile()
        {
            this.CreateMap<AddressFieldDisplayDto, AddressFieldDisplayModel>();
            this.CreateMap<AddressFieldDisplayCollectionDto, AddressFieldDisplayCollectionModel>();
        }
    }
}
