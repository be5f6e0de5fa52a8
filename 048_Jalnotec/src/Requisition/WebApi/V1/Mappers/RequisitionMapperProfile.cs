/*
 * Registers AutoMapper maps used by the requisition mappers; two maps customize a member and two
 * rely on same-name matching.
 */
using AutoMapper;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Core.Extensions;
using Jalnotec.Data.Entities;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.WebApi.V1.ApiModels;

namespace Jalnotec.Requisition.WebApi.V1.Mappers
{
    public class RequisitionMapperProfile : Profile
    {
        public RequisitionMapperProfile()
        {
            this.CreateMap<RequisitionCollectionParameter, GetRequisitionCollectionParameter>()
                .ForMember(x => x.Page, y => y.MapFrom(x => x.CurrentPage ?? x.Page));
            this.CreateMap<CartLineModel, RequisitionModel>()
                .ForMember(x => x.RequisitionId, y => y.MapFrom(x => x.Id.ToGuid()));
            this.CreateMap<OrderLineRequisition, RequisitionLineModel>();
            this.CreateMap<RequisitionLineCollectionParameter, GetRequisitionLineCollectionParameter>();
        }
    }
}
