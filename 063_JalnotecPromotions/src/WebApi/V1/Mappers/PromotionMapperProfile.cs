/*
 * Registers the AutoMapper map from PromotionDto to PromotionModel.
 */
using AutoMapper;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.WebApi.V1.ApiModels;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    public class PromotionMapperProfile : Profile
    {
        protected override void Configure()
        {
            // No members are configured, so AutoMapper's default matching fills the PromotionModel
            // properties whose names match PromotionDto members.
            this.CreateMap<PromotionDto, PromotionModel>();
        }
    }
}
