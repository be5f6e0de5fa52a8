/*
 * Registers the AutoMapper maps that the mobile app mappers use.
 */
using AutoMapper;
using Jalnotec.MobileApp.Services.Dtos;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.MobileApp.WebApi.V1.ApiModels;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.MobileApp.WebApi.V1.Mappers
{
    public class MobileAppMapperProfile : Profile
    {
        public MobileAppMapperProfile()
        {
            CreateMap<GetMobileAppSettingsResult, MobileAppSettingsModel>();

            CreateMap<GetMobileContentResult, MobileContentModel>();
            CreateMap<AbstractPage, MobilePageDto>();
            CreateMap<AbstractWidget, MobileWidgetDto>();
            // Any ContentItemFieldModel mapped to object is replaced by its value from
            // GetValue<object>(null).
            CreateMap<ContentItemFieldModel, object>().ConvertUsing((src, _) => src.GetValue<object>(null));
        }
    }
}
