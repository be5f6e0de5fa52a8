/*
 * AutoMapper profile that registers two maps by matching member names: the approval list query to
 * the cart collection parameter, and the collection result to the approval collection model.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.OrderApproval.WebApi.V1.Mappers
{
    using Jalnotec.OrderApproval.WebApi.V1.ApiModels;
    using AutoMapper;

    public class OrderApprovalMapperProfile : Profile
    {
        public OrderApprovalMapperProfile()
        {
            this.CreateMap<OrderApprovalCollectionParameter, GetCartCollectionParameter>();
            this.CreateMap<GetCartCollectionResult, OrderApprovalCollectionModel>();
        }
    }
}
