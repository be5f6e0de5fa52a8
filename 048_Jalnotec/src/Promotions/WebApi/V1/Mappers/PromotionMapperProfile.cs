/*
 * AutoMapper profile that creates the PromotionDto to PromotionModel map, which copies same-named
 * members by convention.
 */
using AutoMapper;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.WebApi.V1.ApiModels;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    public class PromotionMapperProfile : Profile
    {
        public PromotionMapperProfile()
        {
            this.CreateMap<PromotionDto, PromotionModel>();
        }
    }
}
