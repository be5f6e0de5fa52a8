/*
 * AutoMapper profile that registers maps from both the warehouse DTO and the warehouse entity to
 * the API warehouse model. No members are configured, so AutoMapper's default member-name matching
 * applies.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Entities = Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    using AutoMapper;

    public class WarehouseMapperProfile : Profile
    {
        public WarehouseMapperProfile()
        {
            this.CreateMap<Jalnotec.Data.Entities.Dtos.WarehouseDto, WarehouseModel>();
            this.CreateMap<Entities.Warehouse, WarehouseModel>();
        }
    }
}
