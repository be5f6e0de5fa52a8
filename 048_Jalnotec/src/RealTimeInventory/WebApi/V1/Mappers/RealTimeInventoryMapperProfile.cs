/*
 * Registers AutoMapper maps from each endpoint's API parameter to its service parameter, and from
 * each service result to its API model. No member configuration is given, so properties match by
 * AutoMapper's default name rules.
 */
using Jalnotec.RealTimeInventory.Services.Parameters;
using Jalnotec.RealTimeInventory.Services.Results;
using Jalnotec.RealTimeInventory.WebApi.V1.ApiModels;
using AutoMapper;

namespace Jalnotec.RealTimeInventory.WebApi.V1.Mappers
{
    public class RealTimeInventoryMapperProfile : Profile
    {
        public RealTimeInventoryMapperProfile()
        {
            this.CreateMap<RealTimeInventoryParameter, GetRealTimeInventoryParameter>();
            this.CreateMap<GetRealTimeInventoryResult, RealTimeInventoryModel>();

            this.CreateMap<RealTimeCartInventoryParameter, GetRealTimeCartInventoryParameter>();
            this.CreateMap<GetRealTimeCartInventoryResult, RealTimeCartInventoryModel>();
        }
    }
}
