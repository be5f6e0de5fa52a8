/*
 * Registers AutoMapper maps that turn address-field display DTOs, singly and as collections, into
 * API models by matching property names.
 */
using AutoMapper;
using Jalnotec.Websites.Services.Dtos;
using Jalnotec.Websites.WebApi.V1.ApiModels;

namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    public class AddressFieldDisplayMapperProfile : Profile
    {
        public AddressFieldDisplayMapperProfile()
        {
            CreateMap<AddressFieldDisplayDto, AddressFieldDisplayModel>();
            CreateMap<AddressFieldDisplayCollectionDto, AddressFieldDisplayCollectionModel>();
        }
    }
}
